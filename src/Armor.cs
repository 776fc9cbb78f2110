using UnityEngine;

public class Armor : MonoBehaviour
{
	public float maximum = 100;
	public event System.Action<Armor> onUpdated;
	private float damage;

	public float value
	{
		get { return maximum - damage; }
		set
		{
			damage = maximum - Mathf.Clamp (value, 0, maximum);
			if (onUpdated != null)
				onUpdated (this);
		}
	}

	public float rate { get { return value / maximum; } }
}
