/// <summary>
/// A text view that can be found by scene search.
/// </summary>
public class InfoBar : UIText
{
	public static InfoBar Find ()
	{
		return (InfoBar)FindObjectOfType (typeof (InfoBar));
	}
}
