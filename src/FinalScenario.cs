/*
 * Shows the credits when it starts, and returns to the campaign screen when their exit button or
 * Escape is pressed. The empty OnApplicationPause replaces the one MissionScenario defines.
 */
using UnityEngine;

public class FinalScenario : MissionScenario
{
	void Start ()
	{
		Credits credits = Credits.Find();
		credits.exitButton.onClicked += OnExitButtonClicked;
		credits.Show();
	}

	private void OnExitButtonClicked (UIButton button)
	{
		Game.LoadCampaignScreen ();
	}

	void OnApplicationPause (bool pause)
	{
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Game.LoadCampaignScreen ();
		}
	}
}
