//Shows both fighters' names before the match:
public class VSscreen : TimedDisplay {
	public GameSettings gameSettings;
	
	public void activate(){
		show(2);
	}
	
	protected override string text(){
		return gameSettings.playerA.name + " VS " + gameSettings.playerB.name;
	}
}
