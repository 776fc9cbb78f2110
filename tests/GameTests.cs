using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each part of the game played from its level through the example's host, as a player would.
public class GameTests
{
	static string Start (string level, params string[] commands)
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Host.Load (level.Split (' ')[0], level.EndsWith ("client"));
		return Run (commands);
	}

	static string Run (params string[] commands)
	{
		return commands.Select (Host.Run).ToList ().LastOrDefault ();
	}

	static T Find<T> () where T : Object
	{
		return (T)Object.FindObjectOfType (typeof (T));
	}

	static Transform Place (string name)
	{
		return GameObject.Find (name).transform;
	}

	[Fact]
	public void Mission ()
	{
		Assert.Contains ("ObjectiveScreen: [Mission 1 Destroy both targets Objectives/Mission1]", Start ("mission", "wait 0.1"));
		Assert.Contains ("HUD: []", Run ("tap startButton", "wait 1"));
		Assert.Contains ("GameMessenger: Mission completed", Run ("hit Target1 100 0", "hit Target2 100 0"));
		string end = Run ("wait 3");
		Assert.Contains ("playing victory theme", end);
		Assert.Contains ("Statistics/titleLabel: Mission 1", end);
		Assert.Contains ("Statistics/resultLabel: Mission completed", end);
		Assert.Contains ("Statistics/timeLabel: 1.0", end);
		Assert.Contains ("level Campaign", Run ("key Escape"));
	}

	[Fact]
	public void MissionFailsWhenThePlaneIsShotDownOrTheTimeRunsOut ()
	{
		foreach (string failure in new[] { "hit Plane 100 5", "wait 30" })
		{
			string end = Start ("mission", "wait 0.1", "tap startButton", failure, "wait 3");
			Assert.Contains ("Statistics/resultLabel: Mission failed", end);
			Assert.Contains ("playing defeat theme", end);
		}
	}

	[Fact]
	public void ObjectiveWithoutImagePath ()
	{
		Start ("mission");
		Find<MissionScenario> ().objectiveImagePath = "";
		Assert.Contains ("ObjectiveScreen: [Mission 1 Destroy both targets]", Run ("wait 0.1"));
	}

	[Fact]
	public void Pause ()
	{
		Assert.Contains ("PauseMenu/label: Mission 1", Start ("mission", "wait 0.1", "tap startButton", "tap menuButton"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("HUD: []", Run ("key Escape"));
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("PauseMenu: []", Run ("key Escape"));
		Assert.Contains ("PauseMenu: []", Run ("key Escape", "resume"));
	}

	[Fact]
	public void Assault ()
	{
		Assert.DoesNotContain ("Victory", Start ("assault", "wait 0.1", "hit Enemy1 100 0", "hit Enemy2 100 0", "wait 2.9"));
		Assert.Contains ("GameMessenger: Victory", Run ("wait 0.2"));
		Assert.Contains ("GameMessenger: Defeat", Start ("assault", "wait 0.1", "hit Base 100 0", "wait 3.1"));
	}

	[Fact]
	public void Credits ()
	{
		Assert.Contains ("Credits: []", Start ("credits", "wait 0.1"));
		Assert.Contains ("level Campaign", Run ("tap exitButton"));
		Assert.Contains ("level Campaign", Start ("credits", "wait 0.1", "key Escape"));
	}

	[Fact]
	public void Deathmatch ()
	{
		Assert.Contains ("table: Player 0; Bot 1 0; Bot 2 0; Bot 3 0", Start ("deathmatch", "wait 0.2"));
		Assert.Contains ("Plane: at (0, 5, 0)", Run ("tap startButton"));
		Assert.Contains ("[Deathmatch Info]", Run ("key Escape"));
		Assert.Contains ("HUD: []", Run ("tap backButton"));
		Assert.Contains ("table: Player 0; Bot 2 0; Bot 3 0; Bob 0", Run ("connect 5", "rpc PlayersStatistics AddPlayer 5 Bob", "tap menuButton"));
		Assert.Contains ("table: Player 0; Bot 2 0; Bot 3 0\n", Run ("disconnect 5"));
		Assert.Contains ("[Deathmatch Start]", Run ("key Escape", "hit Plane 100 102", "wait 3.1"));
		Assert.Contains ("[Deathmatch Continue]", Run ("hit Enemy1 100 0", "hit Enemy2 100 0", "hit Enemy3 100 0"));
		Run ("connect 6");
		Assert.Equal (3, PlayerPrefs.GetInt ("Frags"));
		Run ("wait 3.1");
		Assert.False (Network.isServer);
		Assert.Contains ("table: Player 0\n", Run ("tap continueButton"));
		Assert.Contains ("level MainMenu", Run ("tap leaveButton"));
	}

	[Fact]
	public void NoFragsSendNothingToTheLeaderboard ()
	{
		string end = Start ("deathmatch", "wait 0.2", "tap startButton", "hit Enemy1 100 102", "hit Enemy3 100 102", "hit Plane 100 102");
		Assert.Contains ("[Deathmatch Continue]", end);
		Assert.False (PlayerPrefs.HasKey ("Frags"));
	}

	[Fact]
	public void FragCounter ()
	{
		Assert.Contains ("InfoBar: 0/15", Start ("deathmatch", "wait 0.1"));
		Assert.Contains ("InfoBar: 1/15", Run ("hit Enemy1 100 0"));
	}

	[Fact]
	public void TeamAssault ()
	{
		Assert.Contains ("TeamSelection/size1: 0", Start ("teams", "wait 0.1"));
		Assert.Contains ("Plane: at (0, 10, 0)", Run ("tap team1"));
		Team[] teams = Find<MultiplayerAssaultScenario> ().teams;
		Assert.Contains ("Plane: at (0, 10, 0)", Run ("hit Plane 100 5", "wait 3.1"));
		Run ("rpc Scenario RPCSetPlayerToTeam 3 0", "rpc Scenario RPCSetPlayerToTeam 4 7");
		Assert.Equal (new[] { 1, 1 }, teams.Select (team => team.players.Count));
		Run ("disconnect 3");
		Assert.Empty (teams[0].players);
		Assert.Contains ("GameMessenger: Victory", Run ("hit Base0 100 0", "wait 1.1"));
		Assert.Contains ("GameMessenger: Defeat", Start ("teams client", "wait 0.1", "tap team0", "rpc Scenario RPCSetWinner 1", "wait 1.1"));
		Assert.Equal (Client.State.Disconnected, Find<Client> ().state);
	}

	[Fact]
	public void PlaneHud ()
	{
		string hit = Start ("mission", "wait 0.1", "tap startButton", "hit Plane 80 5");
		Assert.Contains ("healthBar: 0.2", hit);
		Assert.Contains ("lowHealthAnimation: playing", hit);
		Assert.Contains ("overheatAnimation: playing", Run ("hold fireButton", "wait 0.2"));
		Assert.Contains ("bombsIndicator: 2", Run ("tap bombButton"));
	}

	[Fact]
	public void Joystick ()
	{
		Assert.Contains ("Plane: at (0, 7, 0)", Start ("mission", "wait 0.1", "tap startButton", "hold upButton", "wait 0.2", "release upButton"));
		Assert.Contains ("Plane: at (0, 5, 0)", Run ("hold downButton", "wait 0.2", "release downButton"));
		Assert.Contains ("playing overheat", Run ("hold fireButton", "wait 0.2"));
		Run ("hit Plane 100 5");
		Assert.True (Find<HUD> ().fireButton.disable);
	}

	[Fact]
	public void Tilt ()
	{
		Start ("mission", "wait 0.1", "pref PlayerContolType 1", "tap startButton", "tilt 5", "wait 1");
		Assert.InRange (Place ("Plane").position.y, 1, 3);
	}

	[Fact]
	public void AudioListenerFollowsThePlane ()
	{
		Start ("mission", "wait 0.1", "tap startButton", "hold upButton", "wait 0.2", "release upButton");
		Assert.Equal (7, Place ("AudioListener").position.y, 3);
	}

	[Fact]
	public void Title ()
	{
		Start ("deathmatch client");
		Player.nickname = "Ace";
		Assert.Contains ("Plane/Title: Ace", Run ("wait 0.1", "tap startButton"));
		Airplane plane = Place ("Plane").GetComponent<Airplane> ();
		Assert.Equal (new[] { 1, 1, 1, 1 }, new[] { plane.id, plane.machineGun.weaponId, plane.bombLauncher.weaponId, plane.GetComponentInChildren<Screw> ().weaponId });
	}

	[Fact]
	public void StartPosition ()
	{
		Start ("mission", "wait 0.1");
		Assert.Equal (5, Place ("Player").position.y);
	}

	[Fact]
	public void Hangar ()
	{
		string fighter = Start ("hangar", "pref CampaignMedals 3", "pref AchievementMedals 2", "wait 0.1", "tap rightButton");
		Assert.Contains ("medalsInfo: 5", fighter);
		Assert.Contains ("planeParams/label: Fighter", fighter);
		Assert.NotNull (GameObject.Find ("Fighter"));
		Assert.Equal (1, Player.planeType);
		string bomber = Run ("tap rightButton");
		Assert.Contains ("info: 10", bomber);
		Assert.Contains ("infoIcon: shown", bomber);
		Assert.Equal (1, Player.planeType);
		Assert.True (Find<PlayerPlaneSelector> ().rightButton.disable);
	}

	[Fact]
	public void Profile ()
	{
		Start ("hangar", "pref CampaignMedals 2", "pref AchievementMedals 1");
		Player.nickname = "Ace";
		Player.planeType = 2;
		int told = 0;
		Player.onMedalCountUpdated += count => told = count;
		Player.UpdateMedalCount ();
		Assert.Equal (new object[] { "Ace", 2, 3 }, new object[] { PlayerPrefs.GetString ("PlayerName"), PlayerPrefs.GetInt ("PlayerPlaneType"), told });
	}

	[Fact]
	public void Latency ()
	{
		Assert.Contains ("Latency/label: 150", Start ("deathmatch", "latency 100", "latency 200", "wait 0.3"));
		Assert.Contains ("Latency/label: 150", Run ("wait 0.3"));
	}
}
