/// <summary>
/// A multiplayer statistics screen whose four buttons each raise their own event when tapped; those
/// hooks are set in Start, so the buttons must exist by then. SetPlayerStatistics draws the table
/// at once and redraws it on each update, as nickname and score pairs joined by semicolons, for
/// example "Bot 1 0; Bot 2 3". Showing with a state enables only the matching one of the start,
/// back and continue buttons, leaves the leave button as it was, and then shows the screen.
/// </summary>
public class PlayersStatisticsScreen : UIController
{
	public enum State { Start, Info, Continue }

	public string title;
	public State state;
	public UIText table;
	public UIButton startButton;
	public UIButton backButton;
	public UIButton leaveButton;
	public UIButton continueButton;
	public event System.Action<PlayersStatisticsScreen> onStartClicked;
	public event System.Action<PlayersStatisticsScreen> onBackClicked;
	public event System.Action<PlayersStatisticsScreen> onLeaveClicked;
	public event System.Action<PlayersStatisticsScreen> onContinueClicked;

	public static PlayersStatisticsScreen Find ()
	{
		return (PlayersStatisticsScreen)FindObjectOfType (typeof (PlayersStatisticsScreen));
	}

	void Start ()
	{
		startButton.onClicked += (UIButton button) => Raise (onStartClicked);
		backButton.onClicked += (UIButton button) => Raise (onBackClicked);
		leaveButton.onClicked += (UIButton button) => Raise (onLeaveClicked);
		continueButton.onClicked += (UIButton button) => Raise (onContinueClicked);
	}

	private void Raise (System.Action<PlayersStatisticsScreen> clicked)
	{
		if (clicked != null)
			clicked (this);
	}

	public void SetPlayerStatistics (PlayersStatistics statistics)
	{
		statistics.onUpdated += OnStatisticsUpdated;
		OnStatisticsUpdated (statistics);
	}

	private void OnStatisticsUpdated (PlayersStatistics statistics)
	{
		table.text = string.Join ("; ", statistics.players.ConvertAll (player => player.nickname + " " + player.score));
	}

	public void Show (State state)
	{
		this.state = state;
		startButton.disable = (state != State.Start);
		backButton.disable = (state != State.Info);
		continueButton.disable = (state != State.Continue);
		Show ();
	}
}
