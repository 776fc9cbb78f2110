/*
 * Moves the audio listener location to the current plane on every physics step. With no plane, it
 * stays where it was.
 */
using UnityEngine;

public class PlayerAudioListener : PlayerListener
{
	public Transform audioListenerLocation;

	private Airplane airplane;

	void FixedUpdate ()
	{
		if (airplane != null)
		{
			audioListenerLocation.position = airplane.position;
		}
	}

	public override void OnUnitSet (Airplane plane)
	{
		airplane = plane;
	}
}
