using UnityEngine;

//Holds the info about the game settings:
public class GameSettings : MonoBehaviour{
	//----- references to the main character being played:
	public static string selectedCharacter;
	
	//----- difficulty and total game settings:
	public GameDifficulty gameDifficulty;
	
	/// <summary>
	/// Starts as NOT_SELETED until GameFlow.Start sets it. Update waits for this field and
	/// gameDifficulty before it shows the versus screen.
	/// </summary>
	public GameRules gameRules;
	
	/// <summary>
	/// This is static, as is selectedCharacter, so the value carries across Application.LoadLevel
	/// from the menu scenes into Game.
	/// </summary>
	public static GameMode gameMode;
	
	//----- keep track of game progress:
	
	public int playerAwins;
	
	/// <summary>
	/// Incremented once per round won. A value of 2 or more ends a BEST_OF_3 match.
	/// </summary>
	public int playerBwins;
	
	//----- player AI-prefabs from previous menus:
	
	public CharacterSM playerA;
	
	/// <summary>
	/// Holds the instantiated copy made in GameFlow.Start, not the prefab.
	/// </summary>
	public CharacterSM playerB;
	
	//----- Opponent list for single match only
	
	public CharacterSM[] opponentList = new CharacterSM[11];

	//----- prefab holder for all playable characters
	
	//------Aiko
	public CharacterSM AikoA;
	public CharacterSM AikoB;
	public CharacterSM AikoC;
	
	//------Mai
	public CharacterSM MaiA;
	public CharacterSM MaiB;
	public CharacterSM MaiC;
	
	//------Misa
	public CharacterSM MisaA;
	public CharacterSM MisaB;
	public CharacterSM MisaC;
	
	//-----Nernie
	public CharacterSM NernieA;
	public CharacterSM NernieB;
	public CharacterSM NernieC;
	
	//------Satsuki
	public CharacterSM SatsukiA;
	public CharacterSM SatsukiB;
	public CharacterSM SatsukiC;
	
	//------Yuri
	public CharacterSM YuriA;
	public CharacterSM YuriB;
	public CharacterSM YuriC;

	
	//------Celia 
	public CharacterSM CeliaA;
	public CharacterSM CeliaB;
	public CharacterSM CeliaC;

	//------Cirdin
	public CharacterSM CirdinA;
	public CharacterSM CirdinB;
	public CharacterSM CirdinC;

	//------Erika
	public CharacterSM ErikaA;
	public CharacterSM ErikaB;
	public CharacterSM ErikaC;

	//------Kris
	public CharacterSM KrisA;
	public CharacterSM KrisB;
	public CharacterSM KrisC;

	//------Momoko
	public CharacterSM MomokoA;
	public CharacterSM MomokoB;
	public CharacterSM MomokoC;

	//------Tao
	public CharacterSM TaoA;
	public CharacterSM TaoB;
	public CharacterSM TaoC;
	
	
	//------Anri
	public CharacterSM AnriA;
	public CharacterSM AnriB;
	public CharacterSM AnriC;
	
	//------Blue
	public CharacterSM BlueA;
	public CharacterSM BlueB;
	public CharacterSM BlueC;
	
	//------Gwen
	public CharacterSM GwenA;
	public CharacterSM GwenB;
	public CharacterSM GwenC;
	
	//------Maiko
	public CharacterSM MaikoA;
	public CharacterSM MaikoB;
	public CharacterSM MaikoC;
	
	//------Naomi
	public CharacterSM NaomiA;
	public CharacterSM NaomiB;
	public CharacterSM NaomiC;
	
	//------Nina
	public CharacterSM NinaA;
	public CharacterSM NinaB;
	public CharacterSM NinaC;
	
}
