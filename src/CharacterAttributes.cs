//A fighter's data for one round:
public class CharacterAttributes {
	public int health;
}
