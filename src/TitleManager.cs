/*
 * Adds a child named Title that holds the given text under a plane, and each call adds another.
 */
using UnityEngine;

public class TitleManager : MonoBehaviour
{
	public static TitleManager Find ()
	{
		return (TitleManager)FindObjectOfType (typeof (TitleManager));
	}

	public void AddTitleTo (Airplane plane, string title)
	{
		GameObject obj = new GameObject ("Title");
		obj.transform.parent = plane.transform;
		obj.AddComponent<UIText> ().text = title;
	}
}
