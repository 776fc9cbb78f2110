/*
 * Runs a deathmatch round. It hands the player spawner to the local player and keeps the
 * statistics table in step with bots that join and leave. It also checks each statistics update
 * for a score that reaches fragsForWin. When the player's plane is destroyed, the spawn screen
 * comes back after respawnDelay, and its Start button spawns a new plane. Finish sends the local
 * score to the frags leaderboard, shows the Continue screen and schedules EndGame, which pauses
 * the game and disconnects the server or client.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Scenario/Deathmatch")]
public class DeathmatchScenario : MultiplayerScenario
{
	public PlayerSpawner playerSpawner;
	public PlayersStatistics playersStatistics;
	public BotSpawner botSpawner;
	public int fragsForWin = 20;
	public float respawnDelay = 3;

	/// <summary>
	/// Set by Finish or by the Leave button. Once it is true, deaths no longer bring back the spawn
	/// screen and score updates no longer call Finish.
	/// </summary>
	private bool finished;

	void Start ()
	{
		Player player = Player.Find();
		playerSpawner.onUnitSpawned += OnPlayerSpawned;
		player.SetSpawner(playerSpawner);

		playersStatistics.onUpdated += OnPlayersStatisticsUpdated;

		botSpawner.onBotConnected += OnBotConnected;
		botSpawner.onBotDisconnected += OnBotDisconnected;

		InitHUD ();
	}

	private void OnPlayerDisconnected (NetworkPlayer player)
	{
		if (Network.isServer)
		{
			Debug.Log ("OnPlayerDisconnected");
			Network.RemoveRPCs (player);
			Network.DestroyPlayerObjects (player);

			// Statistics rows use the integer form of the network player's string as their key,
			// which is the same key Player.id gives the local player.
			playersStatistics.RemovePlayer (int.Parse (player.ToString ()));
		}
	}

	private void OnDisconnectedFromServer ()
	{
		if (!finished)
		{
			Finish ();
		}
	}

	private void OnDisable()
	{
		// EndGame sets Game.pause, so clearing it here stops the pause from lasting beyond this
		// component.
		Game.pause = false;
	}

	private void OnBotDisconnected (MultiplayerBot bot)
	{
		playersStatistics.RemovePlayer(bot.id);
	}
	
	private void OnBotConnected (MultiplayerBot bot)
	{
		playersStatistics.AddPlayer(bot.id, bot.nickname);
	}

	private void OnPlayersStatisticsUpdated (PlayersStatistics statistics)
	{
		foreach (PlayersStatistics.PlayerInfo playerInfo in statistics.players)
		{
			// With fragsForWin at 20, the first player whose score reaches 20 ends the round. The
			// loop then breaks so that Finish runs only once.
			if (!finished && playerInfo.score >= fragsForWin)
			{
				Finish ();
				break;
			}
		}
	}

	private void OnPlayerSpawned (Target target)
	{
		target.onDestroyed += OnPlayerDestroyed;
	}

	private void OnPlayerDestroyed (Target target)
	{
		if (!finished)
		{
			target.onDestroyed -= OnPlayerDestroyed;
			Invoke ("ShowSpawnScreen", respawnDelay);
		}
	}

	private void SpawnPlayer ()
	{
		playerSpawner.SpawnPlayer (Player.planeType);
	}

	private void ShowSpawnScreen ()
	{
		PlayersStatisticsScreen statisticsMenu = PlayersStatisticsScreen.Find();
		if (statisticsMenu != null)
		{
			statisticsMenu.Show(PlayersStatisticsScreen.State.Start);
		}
	}

	private void InitHUD ()
	{
		HUD hud = HUD.Find();
		if (hud != null)
		{
			PlayersStatisticsScreen statisticsMenu = PlayersStatisticsScreen.Find();
			if (statisticsMenu != null)
			{
				statisticsMenu.title = title;
				statisticsMenu.SetPlayerStatistics(playersStatistics);
				statisticsMenu.onLeaveClicked += (PlayersStatisticsScreen menu) => {
					finished = true;
					Game.LoadMainMenu ();
				};
				statisticsMenu.onBackClicked += (PlayersStatisticsScreen menu) => {
					menu.Back();
				};
				statisticsMenu.onStartClicked += (PlayersStatisticsScreen menu) => {
					SpawnPlayer ();
				};
				statisticsMenu.onContinueClicked += (PlayersStatisticsScreen menu) => {
					Game.RestartLevel ();
				};

				hud.menuButton.onClicked += (UIButton button) => {
					statisticsMenu.Show (PlayersStatisticsScreen.State.Info);
				};
			}
		}

		// The first spawn is not done in Start; it waits for the player to press Start on this
		// screen.
		ShowSpawnScreen ();
	}

	public override void Finish ()
	{
		finished = true;

		PlayersStatisticsScreen statisticsMenu = PlayersStatisticsScreen.Find();
		if (statisticsMenu != null)
		{
			statisticsMenu.Show(PlayersStatisticsScreen.State.Continue);
		}

		// Cancels any ShowSpawnScreen still pending, so a player who died just before the end is
		// not offered a respawn on top of the Continue screen.
		CancelInvoke();
		Invoke ("EndGame", respawnDelay);

		// Frags
		PlayersStatistics.PlayerInfo info = playersStatistics.GetPlayerByID (Player.id);
		if (info != null)
		{
			FragsLeaderboard fragsLeaderboard = FragsLeaderboard.Find ();

			if (fragsLeaderboard != null && info.score > 0)
			{
				fragsLeaderboard.AddFrags (info.score);
			}
		}

		base.Finish ();
	}

	private void EndGame ()
	{
		Game.pause = true;
		if (Network.isServer)
		{
			Server server = Server.Find();
			if (server.initialized)
			{
				server.Disconnect();
			}
		}
		else
		{
			Client client = Client.Find();
			if (client.state != Client.State.Disconnected)
			{
				client.Disconnect ();
			}
		}
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			HUD hud = HUD.Find ();
			PlayersStatisticsScreen statistics = PlayersStatisticsScreen.Find ();

			if (hud.show)
			{
				statistics.Show (PlayersStatisticsScreen.State.Info);
			}
			else if (statistics.show && statistics.state == PlayersStatisticsScreen.State.Info)
			{
				statistics.Back ();
			}
		}
	}
}
