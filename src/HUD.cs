/// <summary>
/// The in-game screen: menu, bomb, fire, up and down buttons, health and overheat bars, a bomb
/// count and two warning animations.
/// </summary>
public class HUD : UIController
{
	public UIButton menuButton;
	public UIButton bombButton;
	public UIRepeatButton fireButton;
	public UIRepeatButton upButton;
	public UIRepeatButton downButton;
	public UIProgressBar healthBar;
	public UIProgressBar overheatBar;
	public UICountIndicator bombsIndicator;
	public UIAnimationClip lowHealthAnimation;
	public UIAnimationClip overheatAnimation;

	public static HUD Find ()
	{
		return (HUD)FindObjectOfType (typeof (HUD));
	}
}
