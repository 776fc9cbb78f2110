/*
 * Flies the plane with the HUD's on-screen buttons. Up and down move it while held, releasing
 * either stops vertical movement, fire shoots and bomb drops a bomb. Start wires the buttons once.
 * Init enables them and binds the plane, Release disables them and clears it, and every handler
 * does nothing without a plane.
 */
using UnityEngine;

public class PlayerJoystickControl : PlayerControl
{
	public KeyCode up, down, fire, bomb;
	private Airplane plane;
	private HUD hud;

	void Start ()
	{
		hud = HUD.Find();
		if (hud != null)
		{
			hud.upButton.onPressed += OnUpButtonPressed;
			hud.upButton.onReleased += OnButtonReleased;
			hud.downButton.onPressed += OnDownButtonPressed;
			hud.downButton.onReleased += OnButtonReleased;
			hud.fireButton.onPressed += OnFireButtonPressed;
			hud.bombButton.onClicked += OnBombButtonClicked;
		}
	}

	public override void Init (Airplane plane)
	{
		this.plane = plane;

		if (hud != null)
		{
			hud.upButton.disable = false;
			hud.downButton.disable = false;
			hud.fireButton.disable = false;
			hud.bombButton.disable = false;
		}
	}

	public override void Release ()
	{
		plane = null;

		if (hud != null)
		{
			hud.upButton.disable = true;
			hud.downButton.disable = true;
			hud.fireButton.disable = true;
			hud.bombButton.disable = true;
		}
	}

	private void OnBombButtonClicked (UIButton button)
	{
		if (plane != null)
		{
			plane.DropBomb ();
		}
	}

	private void OnFireButtonPressed (UIRepeatButton button)
	{
		if (plane != null)
		{
			plane.Fire ();
			NotifyOverheat ();
		}
	}

	private void OnButtonReleased (UIRepeatButton button)
	{
		if (plane != null)
		{
			// Up and down share this handler, so releasing either one stops movement even if the
			// other is still held.
			plane.Move (Vector3.zero);
		}
	}

	private void OnUpButtonPressed (UIRepeatButton button)
	{
		if (plane != null)
		{
			plane.Move (Vector3.up);
		}
	}

	private void OnDownButtonPressed (UIRepeatButton button)
	{
		if (plane != null)
		{
			plane.Move (Vector3.down);
		}
	}

	private void NotifyOverheat ()
	{
		// Heat above 1 plays the overheat sound on each fire press.
		if (plane.machineGun.overheat > 1)
		{
			SoundManager.PlayOverheat(false);
		}
	}
}
