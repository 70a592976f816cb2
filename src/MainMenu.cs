using UnityEngine;

//The first scene: starts a single match or a tournament, and shows the totals that GameFlow counts.
public class MainMenu : MonoBehaviour {
	private string totals;
	
	void Start(){
		totals = "Matches: " + PlayerPrefs.GetInt("totalMatches", 0) + "  Wins: " + PlayerPrefs.GetInt("totalWins", 0);
	}
	
	void OnGUI(){
		if(GUI.Button(new Rect(Screen.width*0.35f, Screen.height*0.3f, Screen.width*0.3f, Screen.height*0.1f), "Single match")){
			GameSettings.gameMode = GameMode.SINGLE_MATCH;
			Application.LoadLevel("SelectCharacter");
		}
		if(GUI.Button(new Rect(Screen.width*0.35f, Screen.height*0.45f, Screen.width*0.3f, Screen.height*0.1f), "Tournament")){
			GameSettings.gameMode = GameMode.GAME_TOURNAMENT;
			Application.LoadLevel("SelectCharacter");
		}
		GUI.Label(new Rect(Screen.width*0.35f, Screen.height*0.6f, Screen.width*0.3f, Screen.height*0.1f), totals);
	}
}
