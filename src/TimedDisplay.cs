using UnityEngine;

//Text shown in the middle of the screen for a fixed time once activated.
public class TimedDisplay : MonoBehaviour {
	protected float timeLeft = 0;
	
	private bool active = false;
	
	protected void show(float seconds){
		timeLeft = seconds;
		active = true;
	}
	
	public bool isActive(){
		return active;
	}
	
	public bool isFinished(){
		return active && timeLeft <= 0;
	}
	
	public void deactivate(){
		active = false;
	}
	
	void Update(){
		if(active){
			timeLeft -= Time.deltaTime;
		}
	}
	
	void OnGUI(){
		if(active && timeLeft > 0){
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.4f, Screen.width*0.4f, Screen.height*0.2f), text());
		}
	}
	
	protected virtual string text(){
		return "";
	}
}
