/*
 * Ties the local player to its current plane. SetSpawner subscribes to a spawner. Each spawned
 * unit is cast to Airplane, stored and passed to every listener through OnUnitSet, and the HUD is
 * shown; when that unit is destroyed, the listeners receive null and the HUD is hidden. Static
 * members give the medal total, the network id, and the nickname and plane type saved in
 * PlayerPrefs.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	private const string TAG = "Player";

	public Airplane plane;
	public PlayerSpawner playerSpawner;
	/// <summary>
	/// Start appends every PlayerListener found under this object to whatever the list already
	/// holds.
	/// </summary>
	public System.Collections.Generic.List<PlayerListener> listeners;

	public static event System.Action<int> onMedalCountUpdated;

	private HUD hud;

	public static Player Find()
	{
		GameObject obj = GameObject.FindWithTag(TAG);
		return (obj != null)? obj.GetComponent<Player>() : null;
	}

	#region Properties

	// Number of medals
	public static int medalCount
	{
		get
		{
			int count = 0;
			
			CampaignData data = CampaignData.Find();
			AchievementsController achievements = AchievementsController.Find();
			
			if (data != null)
				count += data.medalCount;
			
			if (achievements != null)
				count += achievements.medalCount;
			
			return count;
		}
	}

	// Player id
	public static int id
	{
		get
		{
			return int.Parse (Network.player.ToString());
		}
	}

	// Nickname
	public static string nickname
	{
		get
		{
			// With no saved name, the nickname falls back to TAG.
			return PlayerPrefs.HasKey ("PlayerName")? PlayerPrefs.GetString ("PlayerName") : TAG;
		}
		set
		{
			PlayerPrefs.SetString ("PlayerName", value);
		}
	}

	// Plane Type
	public static int planeType
	{
		get
		{
			return PlayerPrefs.HasKey ("PlayerPlaneType")? PlayerPrefs.GetInt ("PlayerPlaneType") : 0;
		}
		set
		{
			PlayerPrefs.SetInt ("PlayerPlaneType", value);
		}
	}

	public static void UpdateMedalCount()
	{
		if (onMedalCountUpdated != null)
		{
			onMedalCountUpdated.Invoke(medalCount);
		}
	}

	#endregion

	void Start ()
	{
		listeners.AddRange (GetComponentsInChildren<PlayerListener>());

		hud = HUD.Find();
	}

	#region Listeners

	public void AddListener (PlayerListener listener)
	{
		listeners.Add(listener);
	}

	public void RemoveListener (PlayerListener listener)
	{
		listeners.Remove(listener);
	}

	#endregion

	#region Spawning

	public void SetSpawner (PlayerSpawner spawner)
	{
		playerSpawner = spawner;
		// Each call adds one more subscription, on the spawner passed in.
		playerSpawner.onUnitSpawned += OnUnitSpawned;
	}

	private void OnUnitSpawned (Target unit)
	{
		SetUnit((Airplane)unit);
		unit.onDestroyed += OnUnitDestroyed;
		hud.Show ();
	}

	private void OnUnitDestroyed (Target unit)
	{
		unit.onDestroyed -= OnUnitDestroyed;
		SetUnit(null);
		hud.Hide ();
	}

	private void SetUnit (Airplane plane)
	{
		this.plane = plane;

		NotifyOnUnitSet(plane);
	}

	private void NotifyOnUnitSet(Airplane plane)
	{
		foreach (PlayerListener listener in listeners)
		{
			listener.OnUnitSet (plane);
		}
	}

	#endregion
}
