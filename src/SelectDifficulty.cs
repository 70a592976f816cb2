/*
 * Draws three stacked buttons; in the frame one is clicked it stores that difficulty on
 * gameSettings, so a caller must run selectDifficulty from its own OnGUI.
 */
using UnityEngine;

//The difficulty menu: Easy, Medium and Hard set the game settings' difficulty.
public class SelectDifficulty : MonoBehaviour {
	public GameSettings gameSettings;
	
	public void selectDifficulty(){
		if(GUI.Button(buttonRect(0), "Easy")){
			gameSettings.gameDifficulty = GameDifficulty.EASY;
		}
		if(GUI.Button(buttonRect(1), "Medium")){
			gameSettings.gameDifficulty = GameDifficulty.MEDIUM;
		}
		if(GUI.Button(buttonRect(2), "Hard")){
			gameSettings.gameDifficulty = GameDifficulty.HARD;
		}
	}
	
	/// <summary>
	/// Each button sits 0.15 screen heights below the last: on a 768-high screen, i = 2 gives y =
	/// 768*0.6 = 460.8.
	/// </summary>
	private Rect buttonRect(int i){
		return new Rect(Screen.width*0.4f, Screen.height*(0.3f + 0.15f*i), Screen.width*0.2f, Screen.height*0.1f);
	}
}
