/*
 * Shows the local player's frags against maxFragCount in the info bar, for example "3/15". It
 * starts at 0 and rewrites the text only when a statistics update changes the local player's
 * score.
 */
using UnityEngine;

public class MultiplayerFragInfo : MonoBehaviour
{
	public PlayersStatistics playersStatistics;
	public int maxFragCount = 15;
	private int playerID;
	private int playerFrags;
	private InfoBar infoBar;

	void Start ()
	{
		playerID = Player.id;
		playerFrags = 0;

		playersStatistics.onUpdated += OnPlayersStatisticsUpdated;

		infoBar = InfoBar.Find ();
		if (infoBar != null)
		{
			infoBar.text = string.Format ("{0}/{1}", playerFrags, maxFragCount);
		}
	}

	private void OnPlayersStatisticsUpdated (PlayersStatistics playersStatistics)
	{
		foreach (PlayersStatistics.PlayerInfo playerInfo in playersStatistics.players)
		{
			// Rows are matched by Player.id, the integer form of the local network player.
			if (playerInfo.id == playerID)
			{
				UpdatePlayerFrags (playerInfo.score);
			}
		}
	}

	private void UpdatePlayerFrags (int frags)
	{
		if (frags != playerFrags)
		{
			playerFrags = frags;
			if (infoBar != null)
			{
				infoBar.text = string.Format ("{0}/{1}", playerFrags, maxFragCount);
			}
		}
	}
}
