/// <summary>
/// A titled screen that stops game time when shown and restarts it when Back leaves it.
/// </summary>
public class PauseMenu : UIController
{
	public UIText label;

	public static PauseMenu Find ()
	{
		return (PauseMenu)FindObjectOfType (typeof (PauseMenu));
	}

	public void SetTitle (string title)
	{
		label.text = title;
	}

	public override void Show ()
	{
		base.Show ();
		Game.pause = true;
	}

	public override void Back ()
	{
		Game.pause = false;
		base.Back ();
	}
}
