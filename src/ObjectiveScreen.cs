/*
 * A mission briefing screen with a title, description and image. Its start button raises
 * onStarted, and that hook is set in Start.
 */
using UnityEngine;

public class ObjectiveScreen : UIController
{
	public string title;
	public string description;
	public Texture image;
	public UIButton startButton;
	public event System.Action<ObjectiveScreen> onStarted;

	public static ObjectiveScreen Find ()
	{
		return (ObjectiveScreen)FindObjectOfType (typeof (ObjectiveScreen));
	}

	void Start ()
	{
		startButton.onClicked += (UIButton button) => {
			if (onStarted != null)
				onStarted (this);
		};
	}
}
