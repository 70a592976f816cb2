using UnityEngine;

//Draws the background of the match over the whole screen once activated.
public class GameBackground : MonoBehaviour {
	private Texture2D background;
	private bool active = false;
	
	public void loadBackground(string navn){
		background = AssetLoader.getTexture(navn);
	}
	
	public void activate(){
		active = true;
	}
	
	void OnGUI(){
		if(active){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background);
		}
	}
}
