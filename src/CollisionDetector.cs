using UnityEngine;

//Lands each attack that starts on the other fighter: player A is the human, player B the AI.
public class CollisionDetector : MonoBehaviour {
	public MachineInstance mA;
	public MachineInstance mB;
	public CharacterAttributes caA;
	public CharacterAttributes caB;
	
	void Update(){
		if(mA == null || mB == null){
			return;
		}
		//both hits are worked out before either lands, so two attacks in one frame can end in a draw:
		bool aHits = lands(mA, mB);
		bool bHits = lands(mB, mA);
		if(aHits){
			caB.health -= mA.character.attackDamage;
		}
		if(bHits){
			caA.health -= mB.character.attackDamage;
		}
	}
	
	//only while both have health left and the target is not knocked down:
	private bool lands(MachineInstance attacker, MachineInstance target){
		bool started = attacker.attackStarted;
		attacker.attackStarted = false;
		return started && caA.health > 0 && caB.health > 0 && target.mState != target.character.knockdownStanding;
	}
}
