/*
 * Shows a plane's name, with its armor, speed and attack ratings on three progress bars.
 */
using UnityEngine;

public class PlaneParams : MonoBehaviour
{
	public UIText label;
	public UIProgressBar armorBar;
	public UIProgressBar speedBar;
	public UIProgressBar attackBar;

	public void SetParams (string name, float armor, float speed, float attack)
	{
		label.text = name;
		armorBar.progress = armor;
		speedBar.progress = speed;
		attackBar.progress = attack;
	}
}
