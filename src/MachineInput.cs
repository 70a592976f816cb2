using UnityEngine;

//The human's keyboard: while active, space starts an attack of the machine it is given.
public class MachineInput : MonoBehaviour {
	public MachineInstance mI;
	
	private bool active = false;
	
	public void activate(){
		active = true;
	}
	
	public void deactivate(){
		active = false;
	}
	
	void Update(){
		if(active && Input.GetKeyDown("space")){
			mI.attack();
		}
	}
}
