using UnityEngine;

public class GameMessenger : MonoBehaviour
{
	// The text in the label on its object, placed at the offset
	public static void Message (string text, Vector2 offset)
	{
		GameMessenger messenger = (GameMessenger)FindObjectOfType (typeof (GameMessenger));
		if (messenger != null)
		{
			UIText label = messenger.GetComponent<UIText> ();
			label.text = text;
			label.transform.position = new Vector3 (offset.x, offset.y, 0);
		}
	}
}
