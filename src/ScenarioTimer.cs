/*
 * Adds elapsed frame time while not paused, and starts paused.
 */
using UnityEngine;

public class ScenarioTimer : MonoBehaviour
{
	public bool pause = true;
	public float time;

	void Update ()
	{
		if (!pause)
			time += Time.deltaTime;
	}
}
