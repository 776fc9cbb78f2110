public class UIButton : UIView
{
	public bool disable;
	public event System.Action<UIButton> onClicked;

	// A tap delivered by the input
	public void Tap ()
	{
		if (!disable && onClicked != null)
			onClicked (this);
	}
}
