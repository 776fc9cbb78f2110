/*
 * Takes damage while armor is above zero. The hit that empties the armor raises onDestroyed and
 * destroys the object.
 */
using UnityEngine;

public class Target : AObject, Hitable
{
	public Armor armor;
	public event System.Action<Target> onDestroyed;

	public virtual void Hit (Damage damage, Vector3 point)
	{
		if (armor.value > 0)
		{
			armor.value -= damage.value;
			if (armor.value <= 0)
			{
				if (onDestroyed != null)
					onDestroyed (this);
				Destroy (gameObject);
			}
		}
	}
}
