using UnityEngine;

//The running state machine of one fighter:
public class MachineInstance {
	public CharacterSM character;
	public string mState;
	
	//set when an attack starts, until the CollisionDetector has dealt with it:
	public bool attackStarted = false;
	
	private float stateTime = 0;
	
	public MachineInstance(CharacterSM character){
		this.character = character;
		mState = character.standingIdle;
	}
	
	public void goToState(string state){
		if(state != mState){
			mState = state;
			stateTime = 0;
		}
	}
	
	//an attack only starts from standingIdle; true when it started:
	public bool attack(){
		if(mState != character.standingIdle){
			return false;
		}
		goToState(character.attack);
		attackStarted = true;
		return true;
	}
	
	//run every frame by the fighter; an attack ends back in standingIdle:
	public void update(){
		stateTime += Time.deltaTime;
		if(mState == character.attack && stateTime >= character.attackTime){
			goToState(character.standingIdle);
		}
	}
}
