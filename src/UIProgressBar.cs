/// <summary>
/// A view holding one progress value, which Screen prints to up to two decimals.
/// </summary>
public class UIProgressBar : UIView
{
	public float progress;
}
