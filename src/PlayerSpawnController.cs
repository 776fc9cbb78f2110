/*
 * After Init, spawns the player's chosen plane at once, and again three seconds after each spawned
 * plane is destroyed.
 */
using UnityEngine;

public class PlayerSpawnController : MonoBehaviour
{
	private const float RESPAWN_DELAY = 3;

	private PlayerSpawner spawner;

	public void Init (PlayerSpawner spawner)
	{
		this.spawner = spawner;
		spawner.onUnitSpawned += OnUnitSpawned;
		Spawn ();
	}

	private void Spawn ()
	{
		spawner.SpawnPlayer (Player.planeType);
	}

	private void OnUnitSpawned (Target unit)
	{
		unit.onDestroyed += (Target target) => {
			Invoke ("Spawn", RESPAWN_DELAY);
		};
	}
}
