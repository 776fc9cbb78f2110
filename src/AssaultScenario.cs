/*
 * Ends an assault when one side runs out of targets. Each destroyed target is unsubscribed and
 * removed from its list. An empty enemy list schedules Victory after DELAY seconds, and an empty
 * player list schedules Defeat after the same delay.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Scenario/Assault")]
public class AssaultScenario : Scenario
{
	private const float DELAY = 3;

	public System.Collections.Generic.List<Target> playerTargets;
	public System.Collections.Generic.List<Target> enemyTargets;

	void Start ()
	{
		foreach (Target target in playerTargets)
		{
			target.onDestroyed += OnPlayerTargetDestroyed;
		}

		foreach (Target target in enemyTargets)
		{
			target.onDestroyed += OnEnemyTargetDestroyed;
		}
	}

	private void OnEnemyTargetDestroyed (Target target)
	{
        target.onDestroyed -= OnEnemyTargetDestroyed;
		enemyTargets.Remove(target);

		if (enemyTargets.Count == 0)
		{
			Invoke ("Victory", DELAY);
		}
	}

	private void OnPlayerTargetDestroyed (Target target)
	{
        target.onDestroyed -= OnPlayerTargetDestroyed;
        playerTargets.Remove(target);

		if (playerTargets.Count == 0)
		{
			Invoke ("Defeat", DELAY);
		}
	}
}
