using UnityEngine;

public class CampaignData : MonoBehaviour
{
	// Medals won by the campaign, as saved
	public int medalCount { get { return PlayerPrefs.GetInt ("CampaignMedals"); } }

	public static CampaignData Find ()
	{
		return (CampaignData)FindObjectOfType (typeof (CampaignData));
	}
}
