/*
 * Runs a single-player mission. Start fills in the objective screen, and only once that screen is
 * confirmed does it unpause the scenario timer, tell every child MissionListener and spawn the
 * player. Mission completion, mission failure and the destruction of the player's plane all lead
 * to FinishMission. FinishMission acts once: it shows a message, pauses the timer, notifies the
 * listeners and schedules the theme and Finish. Finish shows the statistics screen before the base
 * class finishes.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Scenario/Mission")]
public class MissionScenario : Scenario
{
	private const string MISSION_COMPLETED = "Mission completed";
	private const string MISSION_FAILED = "Mission failed";

	private const float THEME_DELAY = 2.9f;
	private const float DELAY = 3;

	public Mission mission;
	public MissionResult missionResult;
	public PlayerSpawner playerSpawner;
	public string title = string.Empty;
	public string description = string.Empty;
	public string objectiveImagePath = string.Empty;
	public Map map;

	public bool missionCompleted { get; private set; }
	public bool missionStarted { get; private set; }
	/// <summary>
	/// Guards FinishMission so that the first outcome wins. A failure after completion, or a
	/// completion after failure, is ignored.
	/// </summary>
	private bool finished;

	void Start ()
	{
		HUD hud = HUD.Find ();
		PauseMenu pauseMenu = PauseMenu.Find ();

		if (pauseMenu != null)
		{
			pauseMenu.SetTitle (title);

			if (hud != null)
			{
				hud.menuButton.onClicked += (UIButton button) => {
					pauseMenu.Show ();
				};
			}
		}

		mission.onCompleted += OnMissionCompleted;
		mission.onFailed += OnMissionFailed;

		playerSpawner.onUnitSpawned += OnPlayerSpawned;
		Player player = Player.Find();
		if (player != null)
		{
			player.SetSpawner(playerSpawner);

			ObjectiveScreen objectiveScreen = ObjectiveScreen.Find();
			objectiveScreen.title = title;
			objectiveScreen.description = description;

			// An empty path keeps the objective screen's own image, and so does a path that loads
			// no texture.
			if (objectiveImagePath.Length > 0)
			{
				Texture image = (Texture)Resources.Load(objectiveImagePath, typeof(Texture));
				if (image != null)
				{
					objectiveScreen.image = image;
				}
			}

			// Listeners hear MissionStarted before the player's plane is spawned.
			objectiveScreen.onStarted += (ObjectiveScreen screen) => {
				scenarioTimer.pause = false;

				missionStarted = true;
				Component[] listeners = GetComponentsInChildren(typeof(MissionListener));
				foreach (MissionListener listener in listeners)
				{
					listener.MissionStarted();
				}

				playerSpawner.SpawnPlayer(Player.planeType);
			};
			objectiveScreen.Show();
		}
	}

	private void OnMissionFailed (Mission mission)
	{
		FinishMission (false);
	}

	private void OnMissionCompleted (Mission mission)
	{
		FinishMission (true);
	}

	private void OnPlayerSpawned (Target unit)
	{
		unit.onDestroyed += OnPlayerDestroyed;
	}

	private void OnPlayerDestroyed (Target unit)
	{
		unit.onDestroyed -= OnPlayerDestroyed;
		
		FinishMission (false);
	}

	private void FinishMission (bool completed)
	{
		if (!finished)
		{
			GameMessenger.Message (completed? MISSION_COMPLETED : MISSION_FAILED, Vector2.up * 120);
			
			missionCompleted = completed;
			// THEME_DELAY (2.9 s) is just under DELAY (3 s), so the victory or defeat theme starts
			// just before the statistics screen appears.
			Invoke ("PlayTheme", THEME_DELAY);
			Invoke ("Finish", DELAY);
			scenarioTimer.pause = true;
			finished = true;
			
			Component[] listeners = GetComponentsInChildren(typeof(MissionListener));
			foreach (MissionListener listener in listeners)
			{
				listener.MissionFinished();
			}
		}
	}

	private void PlayTheme ()
	{
		if (missionCompleted)
		{
			SoundManager.PlayVictoryTheme ();
		}
		else
		{
			SoundManager.PlayDefeatTheme ();
		}
	}

	public override void Finish ()
	{
		Statistics stats = Statistics.Find ();
		if (stats != null)
		{
			stats.Show (this);
		}

		base.Finish ();
	}

	void OnApplicationPause (bool pause)
	{
		// Resuming the app during a mission opens the pause menu. This does not happen before the
		// objective screen is confirmed or after the mission has ended.
		if (!pause && missionStarted && !finished)
		{
			PauseMenu pauseMenu = PauseMenu.Find();
			if (pauseMenu != null && !pauseMenu.show)
			{
				pauseMenu.Show();
			}
		}
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			PauseMenu pauseMenu = PauseMenu.Find ();
			HUD hud = HUD.Find ();
			Statistics statistics = Statistics.Find ();

			// Escape acts on the first screen that is showing, in this order: from the HUD it
			// opens the pause menu, in the pause menu it steps back, and on the statistics screen
			// it leaves for the campaign.
			if (hud.show)
			{
				pauseMenu.Show ();
			}
			else if (pauseMenu.show)
			{
				pauseMenu.Back ();
			}
			else if (statistics.show)
			{
				Game.LoadCampaignScreen ();
			}
		}
	}
}
