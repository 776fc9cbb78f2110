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
			target.onDestroyed += OnPlayerTargetonDestroyed;
		}

		foreach (Target target in enemyTargets)
		{
			target.onDestroyed += OnEmenyTargetonDestroyed;
		}
	}

	private void OnEmenyTargetonDestroyed (Target target)
	{
        target.onDestroyed -= OnEmenyTargetonDestroyed;
		enemyTargets.Remove(target);

		if (enemyTargets.Count == 0)
		{
			Invoke ("Victory", DELAY);
		}
	}

	private void OnPlayerTargetonDestroyed (Target target)
	{
        target.onDestroyed -= OnPlayerTargetonDestroyed;
        playerTargets.Remove(target);

		if (playerTargets.Count == 0)
		{
			Invoke ("Defeat", DELAY);
		}
	}
}
