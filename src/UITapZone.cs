/// <summary>
/// A view with only a disable flag.
/// </summary>
public class UITapZone : UIView
{
	public bool disable;
}
