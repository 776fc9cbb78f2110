/*
 * Moves the object tagged as Player to point when this component starts.
 */
using UnityEngine;

public class PlayerStartPosition : MonoBehaviour
{
	public Vector3 point;

	void Start ()
	{
		Player player = Player.Find ();
		if (player != null)
		{
			player.transform.position = point;
		}
	}
}
