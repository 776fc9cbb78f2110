/*
 * Keeps an id, nickname and frag score for each player, and raises onUpdated after each change. On
 * start each host announces itself through a buffered RPC to all, so players who join later also
 * receive the earlier entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayersStatistics : MonoBehaviour
{
	public class PlayerInfo
	{
		public int id;
		public string nickname;
		public int score;
	}

	public List<PlayerInfo> players;
	public event System.Action<PlayersStatistics> onUpdated;

	public static PlayersStatistics Find ()
	{
		return (PlayersStatistics)FindObjectOfType (typeof (PlayersStatistics));
	}

	void Start ()
	{
		GetComponent<NetworkView> ().RPC ("AddPlayer", RPCMode.AllBuffered, Player.id, Player.nickname);
	}

	[RPC]
	public void AddPlayer (int id, string nickname)
	{
		players.Add (new PlayerInfo { id = id, nickname = nickname });
		Updated ();
	}

	public void RemovePlayer (int id)
	{
		// Removing an id that is not in the list removes nothing but still raises onUpdated.
		players.Remove (GetPlayerByID (id));
		Updated ();
	}

	public PlayerInfo GetPlayerByID (int id)
	{
		return players.Find (player => player.id == id);
	}

	public void AddFrag (int id)
	{
		PlayerInfo info = GetPlayerByID (id);
		// Frags credited to an id that is not in the list are dropped without an update.
		if (info != null)
		{
			info.score++;
			Updated ();
		}
	}

	private void Updated ()
	{
		if (onUpdated != null)
			onUpdated (this);
	}
}
