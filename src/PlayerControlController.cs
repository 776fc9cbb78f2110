/*
 * Picks the control scheme saved in PlayerPrefs, or index 0 if none is saved. On each plane
 * change, it releases the other schemes first and then initialises the chosen one.
 */
using UnityEngine;

public class PlayerControlController : PlayerListener
{
	private const string KEY = "PlayerContolType";

	public const int controlCount = 2;

	public static int playerControlType
	{
		get
		{
			return PlayerPrefs.HasKey(KEY)? PlayerPrefs.GetInt(KEY) : 0;
		}
		set
		{
			PlayerPrefs.SetInt(KEY, value);
		}
	}

	public PlayerControl[] playerControls;

	public override void OnUnitSet (Airplane plane)
	{
		int playerControl = PlayerControlController.playerControlType;
		for (int i = 0; i < playerControls.Length; i++)
		{
			// A null plane releases every scheme, including the chosen one.
			if (plane == null || i != playerControl)
			{
				playerControls[i].Release ();
			}
		}

		// Init last: the controls share the HUD's buttons
		if (plane != null)
		{
			playerControls[playerControl].Init (plane);
		}
	}
}
