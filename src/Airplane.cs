/*
 * A target that flies, fires and drops bombs. FixedUpdate moves it along the direction last set by
 * Move, at speed units a second.
 */
using UnityEngine;

public class Airplane : Target
{
	public MachineGun machineGun;
	public BombLauncher bombLauncher;
	public int id;
	public float speed = 10;
	private Vector3 direction;

	public float armorRate { get { return armor.rate; } }

	public void Move (Vector3 direction)
	{
		this.direction = direction;
	}

	void FixedUpdate ()
	{
		transform.position += direction * (speed * Time.deltaTime);
	}

	public void Fire ()
	{
		machineGun.Fire ();
	}

	public void DropBomb ()
	{
		bombLauncher.Launch ();
	}

	public override void Hit (Damage damage, Vector3 point)
	{
		// Read before the hit, so only the hit that takes armor to zero scores a frag, and a wreck
		// that is hit again scores nothing.
		bool flying = armor.value > 0;
		base.Hit (damage, point);

		PlayersStatistics statistics = PlayersStatistics.Find ();
		if (flying && armor.value <= 0 && damage.weaponId != id && statistics != null)
		{
			statistics.AddFrag (damage.weaponId);
		}
	}
}
