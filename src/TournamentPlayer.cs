//One side's record in the tournament:
public class TournamentPlayer {
	public string navn;
	public int wins;
	public int losses;
	
	//the rounds won and lost in the last match:
	public int recentWins;
	public int recentLosses;
	
	public TournamentPlayer(string navn){
		this.navn = navn;
	}
}
