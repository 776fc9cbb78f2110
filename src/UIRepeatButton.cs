/// <summary>
/// While pressed and enabled, it raises onPressed on each update. Release raises onReleased even
/// when the button is disabled or was never pressed.
/// </summary>
public class UIRepeatButton : UIView
{
	public bool disable;
	public event System.Action<UIRepeatButton> onPressed;
	public event System.Action<UIRepeatButton> onReleased;
	private bool pressed;

	public void Press ()
	{
		pressed = true;
	}

	public void Release ()
	{
		pressed = false;
		if (onReleased != null)
			onReleased (this);
	}

	void Update ()
	{
		if (pressed && !disable && onPressed != null)
			onPressed (this);
	}
}
