/*
 * Runs a networked team assault. Only the server watches the teams' targets; when one team's last
 * target is destroyed, it sends RPCSetWinner to every peer with that team's index. Each peer shows
 * team selection with the current team sizes. The chosen team is stored locally and sent through a
 * buffered RPC that adds the player to that team on every peer. When the winner RPC arrives,
 * clients disconnect and each peer shows Victory or Defeat by comparing the index with its own
 * team.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Scenario/MultiplayerAssault")]
public class MultiplayerAssaultScenario : Scenario
{
	private const float DELAY = 1;

	public NetworkView network;
	public PlayerSpawnController playerSpawnController;
	public Team[] teams;

	private int playerTeamIndex;

	void Start ()
	{
		if (Network.isServer)
		{
			foreach (Team team in teams)
			{
				foreach (Target target in team.targets)
				{
					target.onDestroyed += OnTargetDestroyed;
				}
			}
		}

		InitPlayer (Network.player);
	}

	private void OnPlayerDisconnected (NetworkPlayer player)
	{
		if (Network.isServer)
		{
			// Remove player from his team
			foreach (Team team in teams)
			{
				if (team.players.Contains(player))
				{
					team.players.Remove (player);
					break;
				}
			}

			// Clear rpc for disconnected player
			Network.RemoveRPCs (player);
			Network.DestroyPlayerObjects (player);
		}
	}

	private void InitPlayer (NetworkPlayer networkPlayer)
	{
		TeamSelection teamSelection = TeamSelection.Find();
		
		// Get team sizes
		int[] teamSizes = new int[teams.Length];
		for (int i = 0; i < teams.Length; i++)
		{
			teamSizes[i] = teams[i].players.Count;
		}

		teamSelection.SetTeamsSize (teamSizes);

		teamSelection.onTeamSelected += delegate(int teamIndex) {
			Player player = Player.Find ();
			PlayerSpawner spawner = teams[teamIndex].spawner;
			player.SetSpawner(spawner);
			playerSpawnController.Init(spawner);

			// AllBuffered means peers that connect later also receive this assignment, so their
			// team lists and sizes match.
			network.RPC ("RPCSetPlayerToTeam", RPCMode.AllBuffered, networkPlayer, teamIndex);
			playerTeamIndex = teamIndex;
		};

		teamSelection.Show ();
	}

	private int GetTeamIndexWithMinPlayers ()
	{
		int teamIndex = 0;
		int minPlayers = int.MaxValue;

		for (int i = 0; i < teams.Length; i++)
		{
			int count = teams [i].players.Count;
			if (count < minPlayers)
			{
				minPlayers = count;
				teamIndex = i;
			}
		}

		return teamIndex;
	}

	private void OnTargetDestroyed (Target target)
	{
		for (int i = 0; i < teams.Length; i++)
		{
			System.Collections.Generic.List<Target> targets = teams[i].targets;

			if (targets.Contains(target))
			{
				targets.Remove(target);

				if (targets.Count == 0)
				{
					// The index passed on is the team whose target list has just become empty.
					SetWinner(i);
				}
				break;
			}
		}
	}

	private void SetWinner (int teamIndex)
	{
		// All clients
		network.RPC ("RPCSetWinner", RPCMode.All, teamIndex);
	}

	#region RPC

	[RPC]
	public void RPCSetPlayerToTeam (NetworkPlayer networkPlayer, int teamIndex)
	{
		// Team indices outside the array are ignored.
		if (teamIndex >= 0 && teamIndex < teams.Length)
		{
			teams[teamIndex].players.Add (networkPlayer);
		}
	}

	[RPC]
	public void RPCSetWinner (int teamIndex)
	{
		if (Network.isClient)
		{
			Client client = Client.Find();
			if (client != null)
			{
				client.Disconnect();
			}
		}

		// playerTeamIndex stays at 0 until a team is chosen.
		Invoke (teamIndex == playerTeamIndex? "Victory" : "Defeat", DELAY);
	}

	#endregion
}
