using UnityEngine;

//A round in play: GameFlow starts it after the countdown, and it tells from the fighters' health when it is over.
public class GameExecution : MonoBehaviour {
	public CollisionDetector collisionDetector;
	
	private bool running = false;
	
	public void activate(){
		running = true;
	}
	
	public bool gameIsRunning(){
		return running;
	}
	
	public void resetGame(){
		running = false;
	}
	
	public roundResult checkIfRoundOver(){
		bool aOut = collisionDetector.caA.health <= 0;
		bool bOut = collisionDetector.caB.health <= 0;
		if(aOut && bOut){
			return roundResult.DRAW;
		}
		else if(bOut){
			return roundResult.PLAYER_A_WINS;
		}
		else if(aOut){
			return roundResult.PLAYER_B_WINS;
		}
		return roundResult.NOT_OVER;
	}
}
