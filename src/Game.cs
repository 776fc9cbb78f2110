/*
 * Pauses by stopping game time, and loads levels by name: the main menu, the campaign screen or
 * the current level again.
 */
using UnityEngine;

public static class Game
{
	public static bool pause
	{
		set { Time.timeScale = value? 0 : 1; }
	}

	public static void LoadMainMenu ()
	{
		Application.LoadLevel ("MainMenu");
	}

	public static void LoadCampaignScreen ()
	{
		Application.LoadLevel ("Campaign");
	}

	public static void RestartLevel ()
	{
		Application.LoadLevel (Application.loadedLevelName);
	}
}
