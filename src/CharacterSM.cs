using UnityEngine;

//A character's prefab: the states of its state machine, its attack and its full health.
public class CharacterSM : MonoBehaviour {
	//----- states:
	public string standingIdle = "standingIdle";
	public string knockdownStanding = "knockdownStanding";
	public string victory = "victory";
	public string attack = "attack";
	
	//----- the attack lasts attackTime seconds and lands attackDamage:
	public float attackTime = 0.3f;
	public int attackDamage = 10;
	
	public int health = 100;
}
