/// <summary>
/// An amount of damage and the weapon id that dealt it.
/// </summary>
public class Damage
{
	public float value;
	public int weaponId;
}
