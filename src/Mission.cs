/*
 * Completes when every listed target is destroyed, and fails when its time limit passes before
 * MissionFinished cancels the timer. Destroyed targets leave the list, and MissionStarted arms the
 * timer only for a positive limit.
 */
using UnityEngine;

public class Mission : MonoBehaviour, MissionListener
{
	public System.Collections.Generic.List<Target> targets;
	// Seconds, 0: none
	public float timeLimit;
	public event System.Action<Mission> onCompleted;
	public event System.Action<Mission> onFailed;

	void Start ()
	{
		foreach (Target target in targets)
		{
			target.onDestroyed += OnTargetDestroyed;
		}
	}

	private void OnTargetDestroyed (Target target)
	{
		targets.Remove (target);
		if (targets.Count == 0 && onCompleted != null)
			onCompleted (this);
	}

	public void MissionStarted ()
	{
		if (timeLimit > 0)
			Invoke ("TimeOut", timeLimit);
	}

	public void MissionFinished ()
	{
		CancelInvoke ();
	}

	private void TimeOut ()
	{
		if (onFailed != null)
			onFailed (this);
	}
}
