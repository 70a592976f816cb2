//The difficulty the AI plays at:
public enum GameDifficulty {NOT_SELETED, EASY, MEDIUM, HARD}

//The rules a match is played by:
public enum GameRules {NOT_SELETED, BEST_OF_3}

//Set in the main menu:
public enum GameMode {SINGLE_MATCH, GAME_TOURNAMENT}

//How a round stands, from GameExecution.checkIfRoundOver:
public enum roundResult {NOT_OVER, PLAYER_A_WINS, PLAYER_B_WINS, DRAW}
