/*
 * Victory and Defeat each post a message 120 units up and play their theme. Finish then stops the
 * scenario timer and hides the HUD if one exists.
 */
using UnityEngine;

public class Scenario : MonoBehaviour
{
	public ScenarioTimer scenarioTimer;

	private void Victory ()
	{
		GameMessenger.Message ("Victory", Vector2.up * 120);
		SoundManager.PlayVictoryTheme ();
		Finish ();
	}

	private void Defeat ()
	{
		GameMessenger.Message ("Defeat", Vector2.up * 120);
		SoundManager.PlayDefeatTheme ();
		Finish ();
	}

	public virtual void Finish ()
	{
		scenarioTimer.pause = true;

		HUD hud = HUD.Find ();
		if (hud != null)
		{
			hud.Hide ();
		}
	}
}
