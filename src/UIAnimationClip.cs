/*
 * Only tracks whether it is playing; Play and Stop set that flag.
 */
using UnityEngine;

public class UIAnimationClip : MonoBehaviour
{
	public bool isPlaying { get; private set; }

	public void Play ()
	{
		isPlaying = true;
	}

	public void Stop ()
	{
		isPlaying = false;
	}
}
