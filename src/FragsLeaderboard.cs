using UnityEngine;

public class FragsLeaderboard : MonoBehaviour
{
	private const string KEY = "Frags";

	public string leaderboardId = "frags";

	public static FragsLeaderboard Find ()
	{
		return (FragsLeaderboard)FindObjectOfType (typeof (FragsLeaderboard));
	}

	public void AddFrags (int frags)
	{
		int total = PlayerPrefs.GetInt (KEY) + frags;
		PlayerPrefs.SetInt (KEY, total);
		Social.ReportScore (total, leaderboardId);
	}
}
