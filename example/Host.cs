// The host's part of Unity: builds each level as its scene holds it, runs commands, tells what the screen shows.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Set by Load before building; Build reads it only in the two multiplayer levels, to choose
/// between joining a local server and starting one.
/// </summary>
public static class Host
{
	static bool client;

	public static void Load (string level, bool asClient = false)
	{
		client = asClient;
		// Registers a builder for each of the six levels, and each lambda keeps its own name
		// because foreach gives a fresh variable per pass.
		foreach (string name in new[] { "mission", "assault", "credits", "deathmatch", "teams", "hangar" })
			Application.levels[name] = () => Build (name);
		// Comes after registration, since LoadLevel clears the scene and runs the matching builder
		// at once.
		Application.LoadLevel (level);
	}

	static GameObject Child (string name, Component parent)
	{
		GameObject obj = new GameObject (name);
		obj.transform.parent = parent ? parent.transform : null;
		return obj;
	}

	static T Add<T> (string name, Component parent = null) where T : Component
	{
		return Child (name, parent).AddComponent<T> ();
	}

	// As the inspector would: each empty part becomes a child named after its field.
	static T Wire<T> (T owner) where T : Component
	{
		// Only public fields are seen, and fields that Build set before the call, such as the
		// selector's planeModel, are kept as they are.
		foreach (FieldInfo f in owner.GetType ().GetFields ().Where (f => f.FieldType.IsSubclassOf (typeof (Component)) && f.GetValue (owner) == null))
		{
			Component part = Child (f.Name, owner).AddComponent (f.FieldType);
			// Views get a Renderer because Screen reports a plain UIView only while its renderer
			// is enabled.
			if (part is UIView)
				part.gameObject.AddComponent<Renderer> ();
			// Recurses, so the part's own empty fields become its children in turn, giving paths
			// such as HUD/menuButton.
			f.SetValue (owner, Wire (part));
		}
		return owner;
	}

	static T Target<T> (string name, int id = 0, bool prefab = false) where T : Target
	{
		T target = Add<T> (name);
		// A new Armor holds no damage, so each target starts with armor 100.
		target.armor = target.gameObject.AddComponent<Armor> ();
		target.gameObject.SetActive (!prefab);
		if (target is Airplane plane)
		{
			// Airplane.Hit compares this id with a damage's weaponId, so hits by a plane's own
			// weapon id score no frag.
			plane.id = id;
			plane.machineGun = plane.gameObject.AddComponent<MachineGun> ();
			plane.bombLauncher = plane.gameObject.AddComponent<BombLauncher> ();
			Add<Screw> ("Screw", plane);
		}
		return target;
	}

	static PlayerSpawner Spawner (PlayerSpawner spawner, float y)
	{
		spawner.transform.position = new Vector3 (0, y, 0);
		spawner.airplanes = new[] { 0, 1, 2 }.Select (i => Target<Airplane> ("Plane", 0, true)).ToArray ();
		return spawner;
	}

	static void Build (string level)
	{
		if (level == "hangar")
		{
			Add<CampaignData> ("CampaignData");
			Add<AchievementsController> ("AchievementsController");
			Add<AirplaneData> ("AirplaneData").airplaneList = new[] {
				new AirplaneData.AirplaneInfo { name = "Biplane", price = 0, armor = 0.5f, speed = 0.4f, attack = 0.3f },
				new AirplaneData.AirplaneInfo { name = "Fighter", price = 5, armor = 0.6f, speed = 0.8f, attack = 0.6f },
				new AirplaneData.AirplaneInfo { name = "Bomber", price = 10, armor = 1, speed = 0.5f, attack = 1 } };
			PlayerPlaneSelector selector = Add<PlayerPlaneSelector> ("PlayerPlaneSelector");
			selector.planeModel = Add<PlaneModel> ("planeModel", selector);
			// planeModel is set before Wire, so Wire keeps it; its model children are named
			// Biplane, Fighter and Bomber, in the order of the plane list.
			selector.planeModel.models = new[] { "Biplane", "Fighter", "Bomber" }.Select (n => Child (n, selector.planeModel)).ToArray ();
			// Shown after wiring. A screen that is never shown keeps show false, which hides it
			// and everything under it from Screen.
			Wire (selector).Show ();
			return;
		}
		bool multiplayer = level == "deathmatch" || level == "teams";
		if (multiplayer)
		{
			Network.Disconnect ();
			if (client)
				Network.Connect ("localhost", 25000);
			else
				Network.InitializeServer (8, 25000, false);
			Add<Server> ("Server");
			Add<Client> ("Client");
		}
		// HUD is wired but not shown here, so Screen lists its parts only once something calls its
		// Show.
		Wire (Add<HUD> ("HUD"));
		SoundManager sound = Add<SoundManager> ("SoundManager");
		sound.gameObject.AddComponent<AudioSource> ();
		sound.victoryTheme = new AudioClip { name = "victory theme" };
		sound.defeatTheme = new AudioClip { name = "defeat theme" };
		sound.overheat = new AudioClip { name = "overheat" };
		Add<GameMessenger> ("GameMessenger").gameObject.AddComponent<UIText> ();

		Player player = Add<Player> ("Player");
		player.gameObject.tag = "Player";
		Add<PlaneInfo> ("PlaneInfo", player);
		PlayerAudioListener listener = Add<PlayerAudioListener> ("AudioListener", player);
		listener.audioListenerLocation = listener.transform;
		PlayerControlController controls = Add<PlayerControlController> ("Controls", player);
		PlayerAccelerometerControl tilt = Add<PlayerAccelerometerControl> ("Tilt", controls);
		tilt.accelerometer = tilt.gameObject.AddComponent<Accelerometer> ();
		controls.playerControls = new PlayerControl[] { Add<PlayerJoystickControl> ("Joystick", controls), tilt };

		if (level == "mission" || level == "credits")
		{
			Wire (Add<PauseMenu> ("PauseMenu"));
			Wire (Add<ObjectiveScreen> ("ObjectiveScreen"));
			Wire (Add<Statistics> ("Statistics"));
			Wire (Add<Credits> ("Credits"));
			// The conditional needs FinalScenario to convert to MissionScenario. Wiring comes
			// first so that mission and playerSpawner exist before the settings below use them.
			MissionScenario mission = Wire (level == "mission" ? Add<MissionScenario> ("Scenario") : Add<FinalScenario> ("Scenario"));
			mission.title = "Mission 1";
			mission.description = "Destroy both targets";
			mission.objectiveImagePath = "Objectives/Mission1";
			// Mission turns this into a TimeOut call 30 seconds after MissionStarted.
			mission.mission.timeLimit = 30;
			mission.mission.targets.Add (Target<Target> ("Target1"));
			mission.mission.targets.Add (Target<Target> ("Target2"));
			Spawner (mission.playerSpawner, 5);
			Add<PlayerStartPosition> ("StartPosition").point = new Vector3 (0, 5, 0);
		}
		if (level == "assault")
		{
			AssaultScenario assault = Wire (Add<AssaultScenario> ("Scenario"));
			assault.playerTargets.Add (Target<Target> ("Base"));
			assault.enemyTargets.Add (Target<Target> ("Enemy1"));
			assault.enemyTargets.Add (Target<Target> ("Enemy2"));
		}
		if (level == "deathmatch")
		{
			Add<PlayerTitle> ("Title", player);
			Add<TitleManager> ("TitleManager");
			Add<FragsLeaderboard> ("FragsLeaderboard");
			Wire (Add<PlayersStatisticsScreen> ("PlayersStatisticsScreen"));
			DeathmatchScenario deathmatch = Add<DeathmatchScenario> ("Scenario");
			deathmatch.title = "Deathmatch";
			deathmatch.fragsForWin = 3;
			deathmatch.playersStatistics = Add<PlayersStatistics> ("PlayersStatistics");
			deathmatch.playersStatistics.gameObject.AddComponent<NetworkView> ();
			// Wire runs after playersStatistics is set, so that field is kept and only the other
			// empty parts are created.
			Spawner (Wire (deathmatch).playerSpawner, 5);
			Add<MultiplayerFragInfo> ("FragInfo").playersStatistics = deathmatch.playersStatistics;
			Add<InfoBar> ("InfoBar");
			Wire (Add<Latency> ("Latency"));
			// Enemy planes get ids 101 to 103, the same ids BotSpawner gives its bots.
			for (int i = 1; i <= 3; i++)
				Target<Airplane> ("Enemy" + i, 100 + i);
		}
		if (level == "teams")
		{
			TeamSelection selection = Add<TeamSelection> ("TeamSelection");
			// Button and label i belong to team i; TeamSelection reports the tapped button's
			// index.
			selection.teamButtons = new[] { Add<UIButton> ("team0", selection), Add<UIButton> ("team1", selection) };
			selection.teamLabels = new[] { Add<UIText> ("size0", selection), Add<UIText> ("size1", selection) };
			MultiplayerAssaultScenario teams = Add<MultiplayerAssaultScenario> ("Scenario");
			teams.network = teams.gameObject.AddComponent<NetworkView> ();
			teams.teams = new[] { new Team (), new Team () };
			for (int i = 0; i < 2; i++)
			{
				teams.teams[i].spawner = Spawner (Add<PlayerSpawner> ("Spawner" + i), i * 10);
				// Each team must destroy the other team's base: team 0 gets Base1 and team 1 gets
				// Base0.
				teams.teams[i].targets.Add (Target<Target> ("Base" + (1 - i)));
			}
			Wire (teams);
		}
	}

	// Runs one command and a frame (or the frames of a wait), then tells what the screen shows.
	public static string Run (string line)
	{
		string[] word = line.Split (' ');
		GameObject obj = word.Length > 1 ? GameObject.Find (word[1]) : null;
		int frames = 1;
		// Object commands need a match that is not under a hidden screen. Otherwise the answer is
		// "no NAME shown" and no frame runs.
		if ("tap hold release hit rpc".Split (' ').Contains (word[0]) && (obj == null || !Shown (obj)))
			return "no " + (word.Length > 1 ? word[1] : "name") + " shown\n";
		switch (word[0])
		{
			// Seconds become frames of 0.02 seconds: wait 0.5 gives 25 frames, and wait 1 gives
			// 50.
			case "wait": frames = (int)Math.Round (float.Parse (word[1]) / 0.02f); break;
			case "tap": obj.GetComponent<UIButton> ().Tap (); break;
			case "hold": obj.GetComponent<UIRepeatButton> ().Press (); break;
			case "release": obj.GetComponent<UIRepeatButton> ().Release (); break;
			// The name must match a KeyCode member such as Escape, or Enum.Parse throws.
			case "key": PlayerLoop.key = Enum.Parse<KeyCode> (word[1]); break;
			case "tilt": Input.acceleration = new Vector3 (0, float.Parse (word[1]), 0); break;
			// The form is hit NAME VALUE WEAPON. An Airplane counts a frag for WEAPON when this
			// hit empties its armor and WEAPON is not its own id.
			case "hit": obj.GetComponent<Target> ().Hit (new Damage { value = float.Parse (word[2]), weaponId = int.Parse (word[3]) }, Vector3.zero); break;
			case "pause": case "resume": PlayerLoop.Send ("OnApplicationPause", word[0] == "pause"); break;
			case "connect": PlayerLoop.Send ("OnPlayerConnected", new NetworkPlayer (int.Parse (word[1]))); break;
			case "disconnect": PlayerLoop.Send ("OnPlayerDisconnected", new NetworkPlayer (int.Parse (word[1]))); break;
			case "latency": Latency.SetValue (float.Parse (word[1]) / 1000); break;
			case "pref": PlayerPrefs.SetInt (word[1], int.Parse (word[2])); frames = 0; break;
			case "rpc":
				// Takes the first component, on the object or its children, that has a public
				// method of that name.
				MethodInfo method = obj.transform.GetComponentsInChildren<MonoBehaviour> ().Select (c => c.GetType ().GetMethod (word[2])).FirstOrDefault (m => m != null);
				if (method == null)
					return "no " + word[2] + " on " + word[1] + "\n";
				ParameterInfo[] p = method.GetParameters ();
				// Arguments are parsed by parameter type: int and string as given, and any other
				// type as a NetworkPlayer number. For example, rpc PlayersStatistics AddPlayer 5
				// Pilot passes 5 and Pilot.
				obj.GetComponent<NetworkView> ().RPC (word[2], RPCMode.All, p.Select ((q, i) => q.ParameterType == typeof (int) ? int.Parse (word[i + 3]) : q.ParameterType == typeof (string) ? word[i + 3] : (object)new NetworkPlayer (int.Parse (word[i + 3]))).ToArray ());
				break;
			default: return "unknown command " + word[0] + "\n";
		}
		while (frames-- > 0)
			PlayerLoop.Frame (0.02f);
		return Screen ();
	}

	static bool Shown (GameObject obj)
	{
		// Walks up to the root. Any UIController on the way with show false hides the object, and
		// an object under no screen is always shown.
		for (Transform t = obj.transform; t != null; t = t.parent)
			if (t.GetComponent<UIController> () is UIController screen && !screen.show)
				return false;
		return true;
	}

	static string Path (Transform t) { return (t.parent ? Path (t.parent) + "/" : "") + t.gameObject.name; }

	public static string Screen ()
	{
		string screen = "level " + Application.loadedLevelName + "\n";
		// Writes one line per shown component that has something to show, in the order
		// FindObjectsOfType returns them.
		foreach (Component c in Object.FindObjectsOfType (typeof (Component)).Cast<Component> ().Where (c => Shown (c.gameObject)))
		{
			// Each subclass takes its first matching case: InfoBar prints as UIText, while buttons
			// and other derived views reach the UIView case and print nothing. A screen prints its
			// string, enum and texture fields in brackets.
			string shows = c switch {
				UIController s => "[" + string.Join (" ", s.GetType ().GetFields ().Select (f => f.GetValue (s)).Where (v => v is string || v is Enum || v is Texture)) + "]",
				UIText t => t.text,
				UIProgressBar b => b.progress.ToString ("0.##"),
				UICountIndicator n => n.count.ToString (),
				UIAnimationClip m => m.isPlaying ? "playing" : null,
				UIView v => v.GetType () == typeof (UIView) && v.renderer.enabled ? "shown" : null,
				AudioSource s => s.isPlaying ? "playing " + s.clip : null,
				Airplane p => "at " + p.position,
				_ => null };
			if (!string.IsNullOrEmpty (shows))
				screen += Path (c.transform) + ": " + shows + "\n";
		}
		return screen;
	}
}
