/*
 * Base class for control schemes: Init binds a scheme to a plane, and Release unbinds it.
 */
using UnityEngine;

public abstract class PlayerControl : MonoBehaviour
{
	public abstract void Init (Airplane airplane);
	public abstract void Release ();
}
