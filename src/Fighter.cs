using UnityEngine;

//What the human and the AI player share: the character, its state machine and its round data.
public class Fighter : MonoBehaviour {
	public CharacterSM character;
	public GameBackground background;
	public CollisionDetector collisionDetector;
	
	public MachineInstance mI;
	public CharacterAttributes ca;
	
	private bool initialized = false;
	
	void Start(){
		initialized = true;
	}
	
	public bool isInitialized(){
		return initialized;
	}
	
	//a new state machine and full health for the round:
	public virtual void activate(){
		mI = new MachineInstance(character);
		ca = new CharacterAttributes();
		reset();
	}
	
	//ready for the next round:
	public virtual void reset(){
		mI.goToState(character.standingIdle);
		ca.health = character.health;
	}
	
	protected virtual void Update(){
		if(mI != null){
			mI.update();
		}
	}
	
	//drawn as name, state and health: player A on the left, player B on the right
	void OnGUI(){
		if(mI != null){
			float x = (mI == collisionDetector.mA) ? 0.05f : 0.65f;
			GUI.Label(new Rect(Screen.width*x, Screen.height*0.6f, Screen.width*0.3f, Screen.height*0.1f),
				character.name + " " + mI.mState + " " + ca.health);
		}
	}
}
