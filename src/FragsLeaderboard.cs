/*
 * Adds frags to a saved running total under the key Frags and reports the new total to the frags
 * leaderboard; for example, adding 2 then 3 reports 5.
 */
using UnityEngine;

public class FragsLeaderboard : MonoBehaviour
{
	private const string KEY = "Frags";
	private const string LEADERBOARD_ID = "frags";

	public static FragsLeaderboard Find ()
	{
		return (FragsLeaderboard)FindObjectOfType (typeof (FragsLeaderboard));
	}

	public void AddFrags (int frags)
	{
		int total = PlayerPrefs.GetInt (KEY) + frags;
		PlayerPrefs.SetInt (KEY, total);
		Social.ReportScore (total, LEADERBOARD_ID);
	}
}
