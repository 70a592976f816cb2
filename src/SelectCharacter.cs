using UnityEngine;

//------ This script loads the character that has been selected in the characterSelection screen
//------ and displays it as an image in the next menu.

/// <summary>
/// Lays out twelve clickable icons over one strip texture, then fades the GUI out and loads the
/// next scene once a character is confirmed.
/// </summary>
public class SelectCharacter : MonoBehaviour {

	public Texture2D characterSelection;
	public Texture2D frame;
	private Rect frameRect;
	private Rect anri;
	private Rect azura;
	private Rect balbaroy;
	private Rect brugg;
	private Rect ember;
	private Rect gerhalt;
	private Rect karna;
	private Rect kazin;
	private Rect lunata;
	private Rect sheela;
	private Rect tao;
	private Rect tyrin;
	private string characterNavn;
	
	public GUIStyle textStyle;
	public GUIStyle titleStyle;
	
	private Rect title;
	private Rect selectButton;
	private Rect characterDisplay;
	
	private bool characterSelected = false;
	
	//variabler for å fade alle GUIÆkomponenter til sort:
	private Color fadeColor = new Color(1f,1f,1f,1.0f);
	
	void Start(){
		// Laget med hensiktsmessig plassering. Width og height skalerer mens x og y
		// forblir likedan alltid, unntatt for self-explanatory calculations:
		title = new Rect(0, Screen.height*0.05f, (Screen.width/3), Screen.height*0.1f);
		// The select button sits in the bottom-right corner, at 80% of both screen width and
		// screen height.
		selectButton = new Rect(Screen.width*0.8f, Screen.height*0.8f, Screen.width*0.2f, Screen.height*0.1f);
		// This is a square the size of the screen height, centred horizontally.
		characterDisplay = new Rect(Screen.width/2 - Screen.height/2, 0, Screen.height, Screen.height);
		
		//endre størrelse på fonts i henhold til skjermstørrelse:
		textStyle.fontSize = (int) (Screen.height*0.06f);
		titleStyle.fontSize = (int) (Screen.height*0.08f);
		
		//Det neste er for å lage custom selection for bildet som displayer de forskjellige characterene:
		float xIncrement = Screen.width*8f*0.0009765625f;
		// xIncrement is 8/1024 of the width and is used as the left margin. iconWidth is one
		// icon's width: the width left after both margins, divided by 12. For example, at a width
		// of 1024, xIncrement is 8 and iconWidth is (1024 - 16) / 12 = 84.
		float iconWidth = (Screen.width - 2*xIncrement)/12;
		
		//for å finne y-posisjon på første (og alle andre) ikoner
		float FirstYposition = Screen.height/2 - Screen.width/8;
		
		//for å finne dimensjonene til alle ikonene
		float size = Screen.width/4;
		
		//kalkulere koordinatene til alle 12 ikonene:
		anri = new Rect(xIncrement, FirstYposition, iconWidth, size);
		// Each icon is offset by one more icon width, so the twelve icons fill the strip exactly
		// from margin to margin.
		azura = new Rect(xIncrement + iconWidth, FirstYposition, iconWidth, size);
		balbaroy = new Rect(xIncrement + iconWidth*2, FirstYposition, iconWidth, size);
		brugg = new Rect(xIncrement + iconWidth*3, FirstYposition, iconWidth, size);
		ember = new Rect(xIncrement + iconWidth*4, FirstYposition, iconWidth, size);
		gerhalt = new Rect(xIncrement + iconWidth*5, FirstYposition, iconWidth, size);
		karna = new Rect(xIncrement + iconWidth*6, FirstYposition, iconWidth, size);
		kazin = new Rect(xIncrement + iconWidth*7, FirstYposition, iconWidth, size);
		lunata = new Rect(xIncrement + iconWidth*8, FirstYposition, iconWidth, size);
		sheela = new Rect(xIncrement + iconWidth*9, FirstYposition, iconWidth, size);
		tao = new Rect(xIncrement + iconWidth*10, FirstYposition, iconWidth, size);
		tyrin = new Rect(xIncrement + iconWidth*11, FirstYposition, iconWidth, size);
		
		
	}
	
	void OnGUI() {
		//fade all GUI elemnts to appear all black in time before routing to game level:
		if(characterSelected == true){
			GUI.contentColor = fadeColor;
			GUI.backgroundColor = fadeColor;
			GUI.color = fadeColor;
			// Alpha falls at 0.5 per second, once a frame on the repaint pass, so it reaches 0 after
			// about 2 seconds and the scene then changes.
			if(Event.current.type == EventType.Repaint){
				fadeColor.a -= 0.5f*Time.deltaTime;
			}
			
			//load the game menu.
			if(fadeColor.a <= 0){
				//though only do so if this is really a single match. Tournament mode should have it's own menu
				if(GameSettings.gameMode == GameMode.SINGLE_MATCH){
					// The fade alpha has stopped at 0 or below, so every later GUI pass takes this
					// branch again and calls LoadLevel until the scene unloads.
					Application.LoadLevel("Game");
				}
				else if(GameSettings.gameMode == GameMode.GAME_TOURNAMENT){
					Application.LoadLevel("Tournament");
				}
			}
				
		}
		//Character selection screen:
		Rect charactes_selection_rect = new Rect(0, Screen.height/2 - Screen.width/8, Screen.width, Screen.width/4);
		// Drawn with the same rectangle as the icon row, a full-width strip a quarter of the width
		// tall, so the buttons line up with the texture.
		GUI.DrawTexture(charactes_selection_rect, characterSelection);
		
		//draw the frame for character-selection of top of the character selection bar:
		GUI.DrawTexture(frameRect, frame);
		
		//buttons for all characters:
		if (GUI.Button(anri, "", GUIStyle.none)){
			characterNavn = "AnriA";
			// The frame follows the last clicked icon. Before any click, frameRect is a zero-sized
			// rectangle.
			frameRect = anri;
		}
		if (GUI.Button(azura, "", GUIStyle.none)){
			characterNavn = "AikoA";
			frameRect = azura;
		}
		if (GUI.Button(balbaroy, "", GUIStyle.none)){
			characterNavn = "MaiA";
			frameRect = balbaroy;
		}
		if (GUI.Button(brugg, "", GUIStyle.none)){
			characterNavn = "MisaA";
			frameRect = brugg;
		}
		if (GUI.Button(ember, "", GUIStyle.none)){
			characterNavn = "NernieA";
			frameRect = ember;
		}
		if (GUI.Button(gerhalt, "", GUIStyle.none)){
			characterNavn = "SatsukiA";
			frameRect = gerhalt;
		}
		if (GUI.Button(karna, "", GUIStyle.none)){
			characterNavn = "YuriA";
			frameRect = karna;
		}
		if (GUI.Button(kazin, "", GUIStyle.none)){
			characterNavn = "CeliaA";
			frameRect = kazin;
		}
		if (GUI.Button(lunata, "", GUIStyle.none)){
			characterNavn = "CirdinA";
			frameRect = lunata;
		} 
		if (GUI.Button(sheela, "", GUIStyle.none)){
			characterNavn = "ErikaA";
			frameRect = sheela;
		} 
		if (GUI.Button(tao, "", GUIStyle.none)){
			characterNavn = "TaoA";
			frameRect = tao;
		} 
		if (GUI.Button(tyrin, "", GUIStyle.none)){
			characterNavn = "KrisA";
			frameRect = tyrin;
		}
		
		//select button:
		GUI.Label(selectButton, "Select", textStyle);
		// Select works only after an icon is picked, and only once. The characterSelected check
		// stops the fade from starting again.
		if(characterNavn != null && !characterSelected && GUI.Button(selectButton, "", GUIStyle.none)){
			//set the static variable in GameSettings
			//which will be referenced later on in the Game to match the control of the main character:
			GameSettings.selectedCharacter = characterNavn;
			
			//move on to the next menu:
			characterSelected = true;
			
			//at this point we need to get a playerB if this is a single match. 
			//playerB will be selected down range. If this is in Tournament mode, playerB allready exists.
			
		}
		
		//Skriv ut title helt til slutt:
		Rect title = new Rect(Screen.width*0.1f, Screen.height*0.05f, Screen.width*0.3f, Screen.height*0.1f);
		GUI.Label(title, "Select character", titleStyle);
	}
}
