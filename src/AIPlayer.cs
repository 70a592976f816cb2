using UnityEngine;

//The AI's fighter, player B: it attacks at the pace of the difficulty while its enemy stands.
public class AIPlayer : Fighter {
	private CharacterSM enemy;
	private MachineInstance enemyMI;
	private CharacterAttributes enemyCa;
	
	//seconds between attacks, and the time since the last one:
	private float pace = 1f;
	private float sinceAttack = 0;
	private bool acting = false;
	
	public override void activate(){
		base.activate();
		collisionDetector.mB = mI;
		collisionDetector.caB = ca;
	}
	
	public void setEnemy(CharacterSM character, MachineInstance mI, CharacterAttributes ca){
		enemy = character;
		enemyMI = mI;
		enemyCa = ca;
	}
	
	public void setDifficulty(GameDifficulty difficulty){
		if(difficulty == GameDifficulty.EASY){
			pace = 1.2f;
		}
		else if(difficulty == GameDifficulty.MEDIUM){
			pace = 0.8f;
		}
		else {
			pace = 0.4f;
		}
	}
	
	//the first attack comes a second later than the pace:
	public void startAI(){
		acting = true;
		sinceAttack = -1f;
	}
	
	public override void reset(){
		base.reset();
		acting = false;
	}
	
	protected override void Update(){
		base.Update();
		if(acting){
			sinceAttack += Time.deltaTime;
			if(sinceAttack >= pace && enemyMI.mState != enemy.knockdownStanding && enemyCa.health > 0 && mI.attack()){
				sinceAttack = 0;
			}
		}
	}
	
	public void playKnockdownAnimation(){
		mI.goToState(character.knockdownStanding);
	}
	
	//as long as the winner is not still knocked out or attacking:
	public void playVictoryAnimation(){
		if(mI.mState == character.standingIdle){
			mI.goToState(character.victory);
		}
	}
}
