using System.Collections.Generic;
using UnityEngine;

//Loads the match's art when the Game scene starts.
public class AssetLoader : MonoBehaviour {
	private static Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
	
	void Start(){
		textures["Background"] = (Texture2D) Resources.Load("Background");
	}
	
	public static bool isFinished(){
		return textures.ContainsKey("Background");
	}
	
	public static Texture2D getTexture(string navn){
		return textures[navn];
	}
}
