/*
 * Keeps armor between 0 and 100 by storing damage. Setting -5 stores damage 100, and every set
 * raises onUpdated.
 */
using UnityEngine;

public class Armor : MonoBehaviour
{
	private const float MAXIMUM = 100;

	public event System.Action<Armor> onUpdated;
	private float damage;

	public float value
	{
		get { return MAXIMUM - damage; }
		set
		{
			damage = MAXIMUM - Mathf.Clamp (value, 0, MAXIMUM);
			if (onUpdated != null)
				onUpdated (this);
		}
	}

	public float rate { get { return value / MAXIMUM; } }
}
