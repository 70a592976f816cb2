using UnityEngine;


/// <summary>
/// Drives a match from setup to result: the versus screen, asset loading, spawning both players,
/// the countdown, then every round's result and animation until one side reaches two wins. Each
/// Update pass moves through these stages, which are gated by the flags below.
/// </summary>
public class GameFlow : MonoBehaviour {

	//----- EXTERNAL REFERENCES -----

	public GameSettings gameSettings;

	public GameExecution gameExecution;

	public ShowRoundResult showRoundResult;

	public SelectDifficulty selectDifficulty;

	public VSscreen vsScreen;

	public GameBackground gameBackground;

	public CollisionDetector collisionDetector;

	public MachineInput mInput;

	public Countdown countdown;

	//----- LOCAL OBJECTS -----

	private AIPlayer aiPlayer;

	private HumanPlayer humanPlayer;
	
	//----- EXECUTION FLAGS:

	private bool vsScreenShown = false;

	private bool vsScreenDone = false;
	
	private bool allDataLoaded = false;
	
	private bool gameRunning = false;
	
	//---------------------------------------------------------------------------------

	void Start () {
		//load the main characters in case we are in tournament mode:		
		if(GameSettings.gameMode == GameMode.GAME_TOURNAMENT){
			// In tournament mode both fighters come from the Tournament record by name.
			// Instantiate copies the prefab, so later state changes never touch the prefab held in
			// GameSettings.
			gameSettings.playerA = (CharacterSM) Instantiate( loadSelectedCharacter(Tournament.player.navn));
			gameSettings.playerB = (CharacterSM) Instantiate( loadSelectedCharacter(Tournament.opponent.navn));
			// The difficulty is taken from the tournament here, so the check in OnGUI is already
			// passed and the difficulty menu is skipped.
			gameSettings.gameDifficulty = Tournament.tournamentDifficulty;
		}
		//in single match mode we need to select an opponent for the player:
		else {
			//load the main character:
			gameSettings.playerA = (CharacterSM) Instantiate( loadSelectedCharacter(GameSettings.selectedCharacter));
			
			//select the opponent:
			velgMotstandere();
			// Slot 0 is the only opponent that velgMotstandere fills, so playerB is always that
			// pick.
			gameSettings.playerB = (CharacterSM) Instantiate(gameSettings.opponentList[0]);

		}

				
		// Set after both branches, so a match always runs with BEST_OF_3 whatever GameSettings
		// held before.
		gameSettings.gameRules = GameRules.BEST_OF_3;
	}
	
	//------------------------------------------------------------------------
	void Update () {
		
		//first get the difficulty and gamerules selected from the menu:
		if(gameSettings.gameDifficulty != GameDifficulty.NOT_SELETED  && ( gameSettings.gameRules != GameRules.NOT_SELETED && !vsScreenShown)){
			// Setting the flag before activating makes activate run only once, even though the
			// condition stays true on every later frame.
			vsScreenShown = true;
			vsScreen.activate();
		}
		else if(vsScreenShown && !vsScreenDone){
			//make sure the vsScreen has had enough time to animate all images before moving on:
			if(vsScreen.isFinished()){
				// The later stages all wait on vsScreenDone, so nothing loads until the versus
				// screen has finished.
				vsScreenDone = true;
			}
		}
		
		//Before activating all other objects and scripts, we want to load all the relecant objects and assets from memoryStream
		if(vsScreenDone && !AssetLoader.isFinished()) {
		}
		//all of the data are loaded, we can activate the game here:
		else if(vsScreenDone && AssetLoader.isFinished() && (!allDataLoaded)) { 
	
			
			// Runs once, because allDataLoaded closes this branch. The players are spawned only
			// after AssetLoader reports it has finished.
			vsScreen.deactivate();
			
			//init the game objects:
			//loading the menu background for now, before we have implemented more backgrounds:
			gameBackground.loadBackground("Background");
			
			//spawn an AI player and a human player
			//Don't spawn the MachineInput yet, as we don't want to start recieving input before we're done:
			spawnAIplayer();
			// Both players must exist before the next block, which checks isInitialized on each of
			// them.
			spawnHumanPlayer();
		
			//activate the flags:
			allDataLoaded = true;
		}
		///---------------------------------------------------
		//now there is enough data loaded to activate the game and animations:
		if(!gameRunning){
			// Nothing is activated until both spawned players report they are initialized. This
			// may take several frames after spawning.
			if( allDataLoaded && aiPlayer != null && aiPlayer.isInitialized() && 
				humanPlayer != null && humanPlayer.isInitialized()){
				gameBackground.activate();
				humanPlayer.activate();
				aiPlayer.activate();
				// setEnemy is called after humanPlayer.activate, so the AI receives the human's
				// current mI and ca references.
				aiPlayer.setEnemy(humanPlayer.character, humanPlayer.mI, humanPlayer.ca);
				aiPlayer.setDifficulty(gameSettings.gameDifficulty);
				countdown.activate();
				// The flag stops this block from running again. resetNextRound clears it, so the
				// next round goes through the countdown again.
				gameRunning = true;
			}
		}
		
		//if the countdown is done;
		if (gameRunning && countdown.isFinished() && !gameExecution.gameIsRunning()){
			// Runs once per round. After activation, gameIsRunning() is true, which closes this
			// condition.
			gameExecution.activate();
			
			// Input is turned on only here, after the countdown, so the player cannot act during
			// the countdown. resetNextRound turns it off again.
			mInput.activate();
			
			//but wait to activate the ai for a short while as well, to give pl[ayer A a small advantage (This is just what we want, as ai is player B is this case):
			aiPlayer.startAI();
		}

		//Maybe its time to pause the gameExecution and print how the round will end?
		if(gameExecution.gameIsRunning() && gameExecution.checkIfRoundOver() != roundResult.NOT_OVER && !showRoundResult.isActive()){
			// Runs only on the first frame the round is over, because showRoundResult becomes
			// active inside roundOver. This is what makes each win count once.
			roundOver();
		}
		if(gameExecution.gameIsRunning() && gameExecution.checkIfRoundOver() != roundResult.NOT_OVER &&
			showRoundResult.isActive() && !showRoundResult.isFinished()){
			// Runs on every frame while the result display is still animating.
			roundOverAnimation();
		}
		
		//Are the animations done?
		if(gameExecution.gameIsRunning() && gameExecution.checkIfRoundOver() != roundResult.NOT_OVER &&
			showRoundResult.isFinished()){
			//is this a single match or a tournament?
			if(GameSettings.gameMode == GameMode.SINGLE_MATCH){
				//check if we are playing BEST_OF_3 and a player has one 2 rounds:
				if(gameSettings.gameRules == GameRules.BEST_OF_3 && (gameSettings.playerAwins >= 2 || gameSettings.playerBwins >= 2)){
					//count total matches and wins for playerA:
					PlayerPrefs.SetInt("totalMatches" ,PlayerPrefs.GetInt("totalMatches", 0)+1);
					// Only player A's wins are counted, since player A is the human side.
					if(gameSettings.playerAwins >= 2){
						PlayerPrefs.SetInt("totalWins", PlayerPrefs.GetInt("totalWins", 0)+1);
					}
					
					// Loading a new level ends this scene, so no further round is reset here.
					Application.LoadLevel("MainMenu");
				}
				//just reset for next round since a player doesn't have 2 wins yet:
				else {
					// No one has two wins yet. Resetting clears gameRunning, which sends the flow
					// back through the countdown.
					resetNextRound();
				}
			}
			//tournament mode:
			else if(GameSettings.gameMode == GameMode.GAME_TOURNAMENT){
				if(gameSettings.gameRules == GameRules.BEST_OF_3 && (gameSettings.playerAwins >= 2 || gameSettings.playerBwins >= 2)){
					//use the scores in gameSetting bac to update Tournament progress
					Tournament.player.wins += gameSettings.playerAwins;
					// Totals add up the round counts from this match. For example, a 2–1 result
					// adds 2 wins and 1 loss to the player.
					Tournament.player.losses += gameSettings.playerBwins;
					Tournament.player.recentWins = gameSettings.playerAwins;
					Tournament.player.recentLosses = gameSettings.playerBwins;
					
					// The opponent's record mirrors the player's: player B's round wins are the
					// opponent's wins.
					Tournament.opponent.wins += gameSettings.playerBwins;
					Tournament.opponent.losses += gameSettings.playerAwins;
					Tournament.opponent.recentWins = gameSettings.playerBwins;
					Tournament.opponent.recentLosses = gameSettings.playerAwins;
									
					
					Application.LoadLevel("Tournament");
				}
				//just reset for next round since a player doesn't have 2 wins yet:
				else{
					resetNextRound();
				}
			
			}
			//deactivate the RountResult animation:
			showRoundResult.deactivate();
		}


	}
	
	/// <summary>
	/// The difficulty menu is drawn on every GUI pass until a difficulty is chosen. Update waits on
	/// this choice before the versus screen.
	/// </summary>
	private void OnGUI () {
		//Unless the difficulty has been selected, never move past this check:
		if(gameSettings.gameDifficulty == GameDifficulty.NOT_SELETED){
			selectDifficulty.selectDifficulty();
		}
		
		

	}
	
	//------------------------------------------------------------------------
	//if this is single match against AI, then the AI needs to select an opponent for the player after character selection:
	private void velgMotstandere () {
		//lage en liste over unlocked characters, gitt av PlayerPrefs:
		CharacterSM[] characters = new CharacterSM[54];
		// Slots 0–5 (and later 18–23 and 36–41) are the A variants, which are always present. Each
		// B and C variant fills its fixed slot only when its PlayerPrefs unlock flag is nonzero.
		// Otherwise the slot stays null.
		characters[0] = gameSettings.AikoA;
		characters[1] = gameSettings.MaiA;
		characters[2] = gameSettings.MisaA;
		characters[3] = gameSettings.NernieA;
		characters[4] = gameSettings.SatsukiA;
		characters[5] = gameSettings.YuriA;
		
		
		
		
		if(PlayerPrefs.GetInt("unlocked_AikoB", 0) != 0){
			characters[6] = gameSettings.AikoB;
		}
		if(PlayerPrefs.GetInt("unlocked_MaiB", 0) != 0){
			characters[7] = gameSettings.MaiB;
		}
		if(PlayerPrefs.GetInt("unlocked_MisaB", 0) != 0){
			characters[8] = gameSettings.MisaB;
		}
		if(PlayerPrefs.GetInt("unlocked_NernieB", 0) != 0){
			characters[9] = gameSettings.NernieB;
		}
		if(PlayerPrefs.GetInt("unlocked_SatsukiB", 0) != 0){
			characters[10] = gameSettings.SatsukiB;
		}
		if(PlayerPrefs.GetInt("unlocked_YuriB", 0) != 0){
			characters[11] = gameSettings.YuriB;
		}
			
		if(PlayerPrefs.GetInt("unlocked_AikoC", 0) != 0){
			characters[12] = gameSettings.AikoC;
		}
		if(PlayerPrefs.GetInt("unlocked_MaiC", 0) != 0){
			characters[13] = gameSettings.MaiC;
		}
		if(PlayerPrefs.GetInt("unlocked_MisaC", 0) != 0){
			characters[14] = gameSettings.MisaC;
		}
		if(PlayerPrefs.GetInt("unlocked_NernieC", 0) != 0){
			characters[15] = gameSettings.NernieC;
		}
		if(PlayerPrefs.GetInt("unlocked_SatsukiC", 0) != 0){
			characters[16] = gameSettings.SatsukiC;
		}
		if(PlayerPrefs.GetInt("unlocked_YuriC", 0) != 0){
			characters[17] = gameSettings.YuriC;
		}
		characters[18] = gameSettings.CeliaA;
		characters[19] = gameSettings.CirdinA;
		characters[20] = gameSettings.ErikaA;
		characters[21] = gameSettings.KrisA;
		characters[22] = gameSettings.TaoA;
		characters[23] = gameSettings.MomokoA;	
		
		if(PlayerPrefs.GetInt("unlocked_CeliaB", 0) != 0){
			characters[24] = gameSettings.CeliaB;
		}
		if(PlayerPrefs.GetInt("unlocked_CirdinB", 0) != 0){
			characters[25] = gameSettings.CirdinB;
		}
		if(PlayerPrefs.GetInt("unlocked_ErikaB", 0) != 0){
			characters[26] = gameSettings.ErikaB;
		}
		if(PlayerPrefs.GetInt("unlocked_KrisB", 0) != 0){
			characters[27] = gameSettings.KrisB;
		}
		if(PlayerPrefs.GetInt("unlocked_TaoB", 0) != 0){
			characters[28] = gameSettings.TaoB;
		}
		if(PlayerPrefs.GetInt("unlocked_MomokoB", 0) != 0){
			characters[29] = gameSettings.MomokoB;
		}
		
		if(PlayerPrefs.GetInt("unlocked_CeliaC", 0) != 0){
			characters[30] = gameSettings.CeliaC;
		}
		if(PlayerPrefs.GetInt("unlocked_CirdinC", 0) != 0){
			characters[31] = gameSettings.CirdinC;
		}
		if(PlayerPrefs.GetInt("unlocked_ErikaC", 0) != 0){
			characters[32] = gameSettings.ErikaC;
		}
		if(PlayerPrefs.GetInt("unlocked_KrisC", 0) != 0){
			characters[33] = gameSettings.KrisC;
		}
		if(PlayerPrefs.GetInt("unlocked_TaoC", 0) != 0){
			characters[34] = gameSettings.TaoC;
		}
		if(PlayerPrefs.GetInt("unlocked_MomokoC", 0) != 0){
			characters[35] = gameSettings.MomokoC;
		}
		
		characters[36] = gameSettings.AnriA;
		characters[37] = gameSettings.BlueA;
		characters[38] = gameSettings.GwenA;
		characters[39] = gameSettings.MaikoA;
		characters[40] = gameSettings.NaomiA;
		characters[41] = gameSettings.NinaA;
		
		if(PlayerPrefs.GetInt("unlocked_AnriB", 0) != 0){
			characters[42] = gameSettings.AnriB;
		}
		if(PlayerPrefs.GetInt("unlocked_BlueB", 0) != 0){
			characters[43] = gameSettings.BlueB;
		}
		if(PlayerPrefs.GetInt("unlocked_GwenB", 0) != 0){
			characters[44] = gameSettings.GwenB;
		}
		if(PlayerPrefs.GetInt("unlocked_MaikoB", 0) != 0){
			characters[45] = gameSettings.MaikoB;
		}
		if(PlayerPrefs.GetInt("unlocked_NaomiB", 0) != 0){
			characters[46] = gameSettings.NaomiB;
		}
		if(PlayerPrefs.GetInt("unlocked_NinaB", 0) != 0){
			characters[47] = gameSettings.NinaB;
		}
		
		if(PlayerPrefs.GetInt("unlocked_AnriC", 0) != 0){
			characters[48] = gameSettings.AnriC;
		}
		if(PlayerPrefs.GetInt("unlocked_BlueC", 0) != 0){
			characters[49] = gameSettings.BlueC;
		}
		if(PlayerPrefs.GetInt("unlocked_GwenC", 0) != 0){
			characters[50] = gameSettings.GwenC;
		}
		if(PlayerPrefs.GetInt("unlocked_MaikoC", 0) != 0){
			characters[51] = gameSettings.MaikoC;
		}
		if(PlayerPrefs.GetInt("unlocked_NaomiC", 0) != 0){
			characters[52] = gameSettings.NaomiC;
		}
		if(PlayerPrefs.GetInt("unlocked_NinaC", 0) != 0){
			characters[53] = gameSettings.NinaC;
		}
		
		
		//velg en random motstander:
		CharacterSM valgt = null;
		// The loop draws random indices until it hits a non-null slot that is not player A. A null
		// draw just repeats the loop. Each slot that is visited is cleared, so it cannot be drawn
		// again.
		System.Random rnd = new System.Random();
		
		do{
			int r = rnd.Next(characters.Length);
			valgt = characters[r];
			
			//Make sure we don't select the same character as the player:
			if(valgt != null && valgt == loadSelectedCharacter(GameSettings.selectedCharacter)){
				valgt = null;
				//and set the character that's already selected to null so it won't later on be selected as another optional play!
				characters[r] = null;
			}
			//Make sure we are not choosing the same character twice (at which case you should fight yourself. is that allowed?)
			else if(valgt != null){
				//remove the player from characters, to avoid that this player is randomly selected twice as opponent:
				characters[r] = null;
			}
			

		} while(valgt == null);
		
		// Only slot 0 of opponentList is written. Start reads playerB from that slot.
		gameSettings.opponentList[0] = valgt;
	}
	
	private void spawnAIplayer(){
		// The AI gets its own new GameObject. Its character is the instantiated playerB from
		// Start.
		GameObject AIholder = new GameObject();
		AIholder.AddComponent("AIPlayer");
		aiPlayer = (AIPlayer) AIholder.GetComponent("AIPlayer");
		aiPlayer.background = gameBackground;
		aiPlayer.character = gameSettings.playerB;
		aiPlayer.collisionDetector = collisionDetector;

	}
	/// <summary>
	/// The human is given mInput here, but mInput stays inactive until the countdown finishes.
	/// </summary>
	private void spawnHumanPlayer() {
		GameObject playerHolder = new GameObject();
		playerHolder.AddComponent("HumanPlayer");
		humanPlayer = (HumanPlayer) playerHolder.GetComponent("HumanPlayer");
		humanPlayer.background = gameBackground;
		humanPlayer.character = gameSettings.playerA;
		humanPlayer.mInput = mInput;
		humanPlayer.collisionDetector = collisionDetector;

	}

	/// <summary>
	/// Called once per round. It both starts the result display and adds one to the winner's tally.
	/// A DRAW adds to neither side.
	/// </summary>
	private void roundOver(){
		roundResult result = gameExecution.checkIfRoundOver();
		showRoundResult.activate(result);
		
		//who won this round?
		if(result == roundResult.PLAYER_A_WINS){
			gameSettings.playerAwins++;
		}
		else if(result == roundResult.PLAYER_B_WINS){
			gameSettings.playerBwins++;
		}
	}
	
	/// <summary>
	/// Runs every frame while the result display animates, so these state changes are requested
	/// again on each frame.
	/// </summary>
	private void roundOverAnimation(){
		roundResult result = gameExecution.checkIfRoundOver();
		//who won this round?
		//play the knockdown animation for the loosing player, but nothing for the winner:
		if(result == roundResult.PLAYER_A_WINS){
			aiPlayer.playKnockdownAnimation();
		}
		else if(result == roundResult.PLAYER_B_WINS){
			humanPlayer.mI.goToState(humanPlayer.character.knockdownStanding);
		}
		else if(result == roundResult.DRAW){
			aiPlayer.playKnockdownAnimation();
			humanPlayer.mI.goToState(humanPlayer.character.knockdownStanding);
		}
		
		//make the winner do a celebration:
		if(result == roundResult.PLAYER_A_WINS){
			//as long as the winner is not still knocked out:
			if(humanPlayer.mI.mState == humanPlayer.character.standingIdle){
				//Officially these celebrations are called Victory poses
				humanPlayer.mI.goToState(humanPlayer.character.victory);
			}
		}
		else if(result == roundResult.PLAYER_B_WINS){
			aiPlayer.playVictoryAnimation();
		}
	}
	
	//resets everything to original state for next round
	private void resetNextRound(){
		// The win tallies in gameSettings are not reset here. They carry across rounds until a
		// side reaches two.
		gameExecution.resetGame();
		
		humanPlayer.reset();
		aiPlayer.reset();
		
		mInput.deactivate();
		
		gameRunning = false;
		

	}
	
	//Return the instance of the character spesferred as string:
	private CharacterSM loadSelectedCharacter(string navn){
		//Loading all the playable characters:
		if(string.Compare(navn, "MisaA") == 0) {return gameSettings.MisaA;} 
		else if(string.Compare(navn, "MisaB") == 0) {return gameSettings.MisaB;}
		else if(string.Compare(navn, "MisaC") == 0) {return gameSettings.MisaC;}
		
		else if(string.Compare(navn, "NernieA") == 0) {return gameSettings.NernieA;} 
		else if(string.Compare(navn, "NernieB") == 0) {return gameSettings.NernieB;}
		else if(string.Compare(navn, "NernieC") == 0) {return gameSettings.NernieC;}
		
		else if(string.Compare(navn, "SatsukiA") == 0) {return gameSettings.SatsukiA;} 
		else if(string.Compare(navn, "SatsukiB") == 0) {return gameSettings.SatsukiB;}
		else if(string.Compare(navn, "SatsukiC") == 0) {return gameSettings.SatsukiC;}
		
		else if(string.Compare(navn, "YuriA") == 0) {return gameSettings.YuriA;} 
		else if(string.Compare(navn, "YuriB") == 0) {return gameSettings.YuriB;}
		else if(string.Compare(navn, "YuriC") == 0) {return gameSettings.YuriC;}	
		
		else if(string.Compare(navn, "MaiA") == 0) {return gameSettings.MaiA;} 
		else if(string.Compare(navn, "MaiB") == 0) {return gameSettings.MaiB;}
		else if(string.Compare(navn, "MaiC") == 0) {return gameSettings.MaiC;}
		
		else if(string.Compare(navn, "AikoA") == 0) {return gameSettings.AikoA;} 
		else if(string.Compare(navn, "AikoB") == 0) {return gameSettings.AikoB;}
		else if(string.Compare(navn, "AikoC") == 0) {return gameSettings.AikoC;}
		
		else if(string.Compare(navn, "AnriA") == 0) {return gameSettings.AnriA;} 
		else if(string.Compare(navn, "AnriB") == 0) {return gameSettings.AnriB;}
		else if(string.Compare(navn, "AnriC") == 0) {return gameSettings.AnriC;}
		
		else if(string.Compare(navn, "BlueA") == 0) {return gameSettings.BlueA;} 
		else if(string.Compare(navn, "BlueB") == 0) {return gameSettings.BlueB;}
		else if(string.Compare(navn, "BlueC") == 0) {return gameSettings.BlueC;}
		
		else if(string.Compare(navn, "GwenA") == 0) {return gameSettings.GwenA;} 
		else if(string.Compare(navn, "GwenB") == 0) {return gameSettings.GwenB;}
		else if(string.Compare(navn, "GwenC") == 0) {return gameSettings.GwenC;}
		
		else if(string.Compare(navn, "MaikoA") == 0) {return gameSettings.MaikoA;} 
		else if(string.Compare(navn, "MaikoB") == 0) {return gameSettings.MaikoB;}
		else if(string.Compare(navn, "MaikoC") == 0) {return gameSettings.MaikoC;}
		
		else if(string.Compare(navn, "NaomiA") == 0) {return gameSettings.NaomiA;} 
		else if(string.Compare(navn, "NaomiB") == 0) {return gameSettings.NaomiB;}
		else if(string.Compare(navn, "NaomiC") == 0) {return gameSettings.NaomiC;}
		
		else if(string.Compare(navn, "NinaA") == 0) {return gameSettings.NinaA;} 
		else if(string.Compare(navn, "NinaB") == 0) {return gameSettings.NinaB;}
		else if(string.Compare(navn, "NinaC") == 0) {return gameSettings.NinaC;}
		
		else if(string.Compare(navn, "CeliaA") == 0) {return gameSettings.CeliaA;} 
		else if(string.Compare(navn, "CeliaB") == 0) {return gameSettings.CeliaB;}
		else if(string.Compare(navn, "CeliaC") == 0) {return gameSettings.CeliaC;}
		
		else if(string.Compare(navn, "CirdinA") == 0) {return gameSettings.CirdinA;} 
		else if(string.Compare(navn, "CirdinB") == 0) {return gameSettings.CirdinB;}
		else if(string.Compare(navn, "CirdinC") == 0) {return gameSettings.CirdinC;}
		
		else if(string.Compare(navn, "TaoA") == 0) {return gameSettings.TaoA;} 
		else if(string.Compare(navn, "TaoB") == 0) {return gameSettings.TaoB;}
		else if(string.Compare(navn, "TaoC") == 0) {return gameSettings.TaoC;}
		
		else if(string.Compare(navn, "MomokoA") == 0) {return gameSettings.MomokoA;} 
		else if(string.Compare(navn, "MomokoB") == 0) {return gameSettings.MomokoB;}
		else if(string.Compare(navn, "MomokoC") == 0) {return gameSettings.MomokoC;}
		
		else if(string.Compare(navn, "KrisA") == 0) {return gameSettings.KrisA;} 
		else if(string.Compare(navn, "KrisB") == 0) {return gameSettings.KrisB;}
		else if(string.Compare(navn, "KrisC") == 0) {return gameSettings.KrisC;}
		
		else if(string.Compare(navn, "ErikaA") == 0) {return gameSettings.ErikaA;} 
		else if(string.Compare(navn, "ErikaB") == 0) {return gameSettings.ErikaB;}
		else if(string.Compare(navn, "ErikaC") == 0) {return gameSettings.ErikaC;}
		
		else{
			// An unknown name returns null. The caller passes that result straight to Instantiate.
			print("Error! Ugyldig character navn: " + navn);
			return null;
		}
	}
}
