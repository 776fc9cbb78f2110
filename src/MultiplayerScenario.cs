/*
 * Adds a title and a map to Scenario for multiplayer modes.
 */
using UnityEngine;

public class MultiplayerScenario : Scenario
{
	public string title;
	public Map map;
}
