/*
 * Labels each new plane with the nickname, and stamps the local network id on the plane, its gun,
 * its bomb launcher and any Screw child.
 */
using UnityEngine;

public class PlayerTitle : PlayerListener
{

	public override void OnUnitSet (Airplane plane)
	{
		if (plane != null)
		{
			TitleManager titleManager = TitleManager.Find ();
			titleManager.AddTitleTo(plane, Player.nickname);

			int id = Player.id;
			plane.id = id;
			plane.machineGun.weaponId = id;
			plane.bombLauncher.weaponId = id;

			Screw screw = plane.GetComponentInChildren<Screw>();
			if (screw != null)
			{
				screw.weaponId = id;
			}
		}
	}
}
