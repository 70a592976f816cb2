//The tournament: for now the record that GameFlow reads and writes.
public class Tournament {
	public static TournamentPlayer player;
	public static TournamentPlayer opponent;
	public static GameDifficulty tournamentDifficulty;
}
