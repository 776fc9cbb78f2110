/// <summary>
/// A screen with a button and a size label for each team. Tapping button i hides the screen and
/// raises onTeamSelected with i. SetTeamsSize needs at least as many labels as sizes.
/// </summary>
public class TeamSelection : UIController
{
	public UIButton[] teamButtons;
	public UIText[] teamLabels;
	public event System.Action<int> onTeamSelected;

	public static TeamSelection Find ()
	{
		return (TeamSelection)FindObjectOfType (typeof (TeamSelection));
	}

	void Start ()
	{
		for (int i = 0; i < teamButtons.Length; i++)
		{
			int team = i;
			teamButtons[i].onClicked += (UIButton button) => {
				Hide ();
				if (onTeamSelected != null)
					onTeamSelected (team);
			};
		}
	}

	public void SetTeamsSize (int[] sizes)
	{
		for (int i = 0; i < sizes.Length; i++)
		{
			teamLabels[i].text = sizes[i].ToString ();
		}
	}
}
