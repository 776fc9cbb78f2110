/*
 * Each shot adds 0.15 heat while heat is below 1, so heat can reach 1.05. It cools by 0.2 a
 * second, down to zero.
 */
using UnityEngine;

public class MachineGun : MonoBehaviour
{
	private const float HEAT = 0.15f;
	private const float COOLING = 0.2f;

	public int weaponId;
	public float overheat;

	public void Fire ()
	{
		if (overheat < 1)
			overheat += HEAT;
	}

	void Update ()
	{
		overheat = Mathf.Clamp (overheat - COOLING * Time.deltaTime, 0, overheat);
	}
}
