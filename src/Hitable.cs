/*
 * Contract for objects receiving damage at a world-space hit point.
 */
using UnityEngine;

public interface Hitable
{
	void Hit( Damage damage, Vector3 point );
}
