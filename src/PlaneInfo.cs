/*
 * Keeps the HUD's health bar, overheat bar and bomb counter in step with the player's current
 * plane. Start takes these widgets from the HUD. OnUnitSet reads the new plane's armor, gun heat
 * and bomb count, and subscribes to its armor, destruction and ammo events; these subscriptions
 * are dropped when that plane is destroyed. Gun heat has no event, so FixedUpdate polls it.
 */
using UnityEngine;

public class PlaneInfo : PlayerListener
{
	public MachineGun machineGun;
	public BombLauncher bombLauncher;
	public UIProgressBar healthBar;
	public UIProgressBar overheatBar;
	public UICountIndicator bombsIndicator;
	public UIAnimationClip lowHealthAnimation;
	public UIAnimationClip overheatAnimation;

	private float overheat;
	public float alarmRate = 0.25f;

	void Start ()
	{
		HUD hud = HUD.Find();
		if (hud != null)
		{
			healthBar = hud.healthBar;
			overheatBar = hud.overheatBar;
			bombsIndicator = hud.bombsIndicator;
			lowHealthAnimation = hud.lowHealthAnimation;
			overheatAnimation = hud.overheatAnimation;
		}
	}

	void FixedUpdate ()
	{
		if (machineGun != null && overheat != machineGun.overheat)
		{
			overheat = machineGun.overheat;
			overheatBar.progress = overheat;

			// With alarmRate at 0.25, heat above 0.75 plays the warning, and heat at or below 0.75
			// stops it.
			if (overheat > 1 - alarmRate)
			{
				if (!overheatAnimation.isPlaying)
				{
					overheatAnimation.Play();
				}
			}
			else
			{
				if (overheatAnimation.isPlaying)
				{
					overheatAnimation.Stop();
				}
			}
		}
	}

	public override void OnUnitSet (Airplane plane)
	{
		if (plane != null)
		{
			this.machineGun = plane.machineGun;
			this.healthBar.progress = plane.armorRate;
			// Storing the heat here keeps FixedUpdate from redrawing a value that is already
			// shown.
			this.overheat = machineGun.overheat;
			this.overheatBar.progress = this.overheat;

			// Stopping both alarms clears any warning left over from the previous plane.
			this.lowHealthAnimation.Stop();
			this.overheatAnimation.Stop();

			RegisterUnit(plane);

			bombLauncher = plane.bombLauncher;
			if (bombLauncher != null)
			{
				bombLauncher.onAmmoCountUpdated += OnAmmoCountUpdated;
				bombsIndicator.SetCount (bombLauncher.bombCount);
			}
		}
	}

	private void OnAmmoCountUpdated (BombLauncher bombLauncher, int count)
	{
		bombsIndicator.SetCount(count);
	}

	private void RegisterUnit (Target unit)
	{
		unit.armor.onUpdated += OnArmorUpdated;
		unit.onDestroyed += OnUnitDestroyed;
	}

	private void UnregisterUnit (Target unit)
	{
		unit.armor.onUpdated -= OnArmorUpdated;
		unit.onDestroyed -= OnUnitDestroyed;
	}

	private void OnArmorUpdated (Armor armor)
	{
		healthBar.progress = armor.rate;

		// Health counts as low when the armor rate falls below alarmRate, for example below 0.25
		// of full armor.
		if (armor.rate < alarmRate)
		{
			if (!lowHealthAnimation.isPlaying)
			{
				lowHealthAnimation.Play ();
			}
		}
		else
		{
			if (lowHealthAnimation.isPlaying)
			{
				lowHealthAnimation.Stop ();
			}
		}
	}

	private void OnUnitDestroyed (Target unit)
	{
		UnregisterUnit(unit);

		if (bombLauncher != null)
		{
			bombLauncher.onAmmoCountUpdated -= OnAmmoCountUpdated;
		}
	}
}
