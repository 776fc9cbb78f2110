/*
 * Copies the input's acceleration into a field on every update.
 */
using UnityEngine;

public class Accelerometer : MonoBehaviour
{
	public Vector3 acceleration;

	void Update ()
	{
		acceleration = Input.acceleration;
	}
}
