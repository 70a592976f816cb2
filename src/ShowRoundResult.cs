//Shows who won the round:
public class ShowRoundResult : TimedDisplay {
	private roundResult result;
	
	public void activate(roundResult result){
		this.result = result;
		show(2);
	}
	
	protected override string text(){
		if(result == roundResult.DRAW){
			return "Draw";
		}
		// Any result other than DRAW and PLAYER_A_WINS, NOT_OVER included, is shown as Player B
		// winning.
		return (result == roundResult.PLAYER_A_WINS ? "Player A" : "Player B") + " wins the round";
	}
}
