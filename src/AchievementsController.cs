using UnityEngine;

public class AchievementsController : MonoBehaviour
{
	// Medals won by achievements, as saved
	public int medalCount { get { return PlayerPrefs.GetInt ("AchievementMedals"); } }

	public static AchievementsController Find ()
	{
		return (AchievementsController)FindObjectOfType (typeof (AchievementsController));
	}
}
