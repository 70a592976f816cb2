//The human's fighter, player A, steered through the MachineInput:
public class HumanPlayer : Fighter {
	public MachineInput mInput;
	
	public override void activate(){
		base.activate();
		collisionDetector.mA = mI;
		collisionDetector.caA = ca;
		mInput.mI = mI;
	}
}
