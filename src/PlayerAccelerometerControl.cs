/*
 * Steers the plane by tilt. Each frame, the accelerometer's y value times sensitivity, clamped to
 * -1..1, becomes a downward move; with sensitivity 0.06, a reading of 10 gives 0.6. Init enables
 * the accelerometer and the fire and bomb buttons. Release disables them and forgets the plane.
 */
using UnityEngine;

public class PlayerAccelerometerControl : PlayerControl
{
	public Accelerometer accelerometer;
	public KeyCode up, down, fire, bomb;
	private Airplane plane;
	private HUD hud;
	public float sensitivity = 0.06f;

	void Start ()
	{
		hud = HUD.Find ();
		if (hud != null)
		{
			hud.fireButton.onPressed += OnFireButtonPressed;
			hud.bombButton.onClicked += OnBombButtonClicked;
		}
	}

	void Update ()
	{
		if (plane != null)
		{
			float y = accelerometer.acceleration.y;
			Debug.Log (y);
			plane.Move (Vector3.down * Mathf.Clamp (y * sensitivity, -1, 1));
		}
	}

	public override void Init (Airplane airplane)
	{
		plane = airplane;
		accelerometer.enabled = true;
		if (hud != null)
		{
			hud.fireButton.disable = false;
			hud.bombButton.disable = false;
		}
	}

	public override void Release ()
	{
		plane = null;
		accelerometer.enabled = false;
		if (hud != null)
		{
			hud.fireButton.disable = true;
			hud.bombButton.disable = true;
		}
	}

	private void OnBombButtonClicked (UIButton button)
	{
		// Button presses after Release do nothing, because the plane is null.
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
		}
	}
}
