using UnityEngine;

//The tournament screen between matches: the player's record, the last match and the next opponent.
public class Tournament : MonoBehaviour {
	//----- the record that GameFlow reads and writes:
	public static TournamentPlayer player;
	public static TournamentPlayer opponent;
	public static GameDifficulty tournamentDifficulty;
	
	public SelectDifficulty selectDifficulty;
	
	//the roster's A variants:
	private static string[] roster = {"AikoA", "MaiA", "MisaA", "NernieA", "SatsukiA", "YuriA", "CeliaA", "CirdinA", "ErikaA",
		"KrisA", "TaoA", "MomokoA", "AnriA", "BlueA", "GwenA", "MaikoA", "NaomiA", "NinaA"};
	
	private string lastMatch;
	
	void Start(){
		//the first visit:
		if(player == null){
			player = new TournamentPlayer(GameSettings.selectedCharacter);
		}
		else if(opponent != null){
			lastMatch = "Last match: " + player.navn + " " + player.recentWins + " - " + player.recentLosses + " " + opponent.navn;
		}
		
		//draw the next opponent, never the player's own character:
		System.Random rnd = new System.Random();
		string navn;
		do{
			navn = roster[rnd.Next(roster.Length)];
		} while(navn == player.navn);
		opponent = new TournamentPlayer(navn);
	}
	
	void OnGUI(){
		if(tournamentDifficulty == GameDifficulty.NOT_SELETED){
			selectDifficulty.selectDifficulty();
			tournamentDifficulty = selectDifficulty.gameSettings.gameDifficulty;
			return;
		}
		GUI.Label(lineRect(0), player.navn + ": " + player.wins + " wins, " + player.losses + " losses");
		if(lastMatch != null){
			GUI.Label(lineRect(1), lastMatch);
		}
		GUI.Label(lineRect(2), "Next opponent: " + opponent.navn);
		if(GUI.Button(lineRect(3), "Fight")){
			Application.LoadLevel("Game");
		}
	}
	
	private Rect lineRect(int i){
		return new Rect(Screen.width*0.3f, Screen.height*(0.2f + 0.15f*i), Screen.width*0.4f, Screen.height*0.1f);
	}
}
