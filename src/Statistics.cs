/// <summary>
/// A mission result screen: Show fills in the scenario's title, whether it was completed or failed,
/// and its timer to one decimal, such as 12.3, and then shows itself.
/// </summary>
public class Statistics : UIController
{
	public UIText titleLabel;
	public UIText resultLabel;
	public UIText timeLabel;

	public static Statistics Find ()
	{
		return (Statistics)FindObjectOfType (typeof (Statistics));
	}

	public void Show (MissionScenario scenario)
	{
		titleLabel.text = scenario.title;
		resultLabel.text = scenario.missionCompleted? "Mission completed" : "Mission failed";
		timeLabel.text = scenario.scenarioTimer.time.ToString ("0.0");
		Show ();
	}
}
