/*
 * Starts with three bombs, uses one per launch while any remain, and reports each new count.
 */
using UnityEngine;

public class BombLauncher : MonoBehaviour
{
	public int weaponId;
	public int bombCount = 3;
	public event System.Action<BombLauncher, int> onAmmoCountUpdated;

	public void Launch ()
	{
		if (bombCount > 0)
		{
			bombCount--;
			if (onAmmoCountUpdated != null)
				onAmmoCountUpdated (this, bombCount);
		}
	}
}
