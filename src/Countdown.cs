//Counts 3, 2, 1 before each round:
public class Countdown : TimedDisplay {
	public void activate(){
		show(3);
	}
	
	protected override string text(){
		return System.Math.Ceiling(timeLeft).ToString();
	}
}
