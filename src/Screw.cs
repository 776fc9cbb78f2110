/*
 * Holds a weapon id; Host gives each plane one as a child.
 */
using UnityEngine;

public class Screw : MonoBehaviour
{
	public int weaponId;
}
