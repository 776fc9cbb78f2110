/*
 * Gives any scene object a read-only position taken from its transform.
 */
using UnityEngine;

public class AObject : MonoBehaviour
{
	public Vector3 position { get { return transform.position; } }
}
