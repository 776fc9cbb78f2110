/*
 * Base class for components that Player tells about each plane change; by default the change is
 * ignored.
 */
using UnityEngine;

public class PlayerListener : AObject
{
	public virtual void OnUnitSet (Airplane plane) {}
}
