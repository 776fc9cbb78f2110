/*
 * Copies the prefab for the given plane type to the spawner's position and reports it; a type
 * outside the array throws.
 */
using UnityEngine;

public class PlayerSpawner : MonoBehaviour
{
	// One prefab per plane type
	public Airplane[] airplanes;
	public event System.Action<Target> onUnitSpawned;

	public void SpawnPlayer (int planeType)
	{
		Airplane plane = (Airplane)Instantiate (airplanes[planeType]);
		plane.transform.position = transform.position;
		if (onUnitSpawned != null)
			onUnitSpawned (plane);
	}
}
