/// <summary>
/// A screen holding one exit button, found by scene search.
/// </summary>
public class Credits : UIController
{
	public UIButton exitButton;

	public static Credits Find ()
	{
		return (Credits)FindObjectOfType (typeof (Credits));
	}
}
