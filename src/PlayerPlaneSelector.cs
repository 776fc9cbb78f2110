/*
 * Lets the player browse planes with the left and right buttons. A plane whose price is within the
 * player's medal total is saved as the chosen plane type and its tap zone is enabled. A plane that
 * costs more shows its price with an icon and is not saved, so the last affordable choice is kept.
 * The model and the parameter panel always follow the browsed index.
 */
using UnityEngine;

public class PlayerPlaneSelector : UIController
{
	public UIButton leftButton;
	public UIButton rightButton;
	public UIView infoIcon;
	public UIText info;
	public UITapZone airplaneTapZone;

	public MedalsInfo medalsInfo;
	public PlaneModel planeModel;
	public PlaneParams planeParams;

	private int medalCount;
	private int modelIndex;
	private AirplaneData airplaneData;

	void Start ()
	{
		leftButton.onClicked += (UIButton button) => {
			SelectAirplane(modelIndex - 1, true);
		};
		
		rightButton.onClicked += (UIButton button) => {
			SelectAirplane(modelIndex + 1, true);
		};

		airplaneData = AirplaneData.Find ();

		medalCount = Player.medalCount;
		medalsInfo.count = medalCount;

		// Get plane index
		modelIndex = Player.planeType;
		SelectAirplane (modelIndex);
	}

	public void SelectAirplane (int airplaneIndex, bool animate = false)
	{
		modelIndex = airplaneIndex;

		// Get airplane info
		AirplaneData.AirplaneInfo airplane = airplaneData.airplaneList [modelIndex];

		// Check for opening plane
		if (airplane.price <= medalCount)
		{
			// Save plane index
			Player.planeType = modelIndex;

			// Hide
			info.text = string.Empty;
			infoIcon.renderer.enabled = false;
			airplaneTapZone.disable = false;
		}
		else
		{
			info.text = string.Format ("{0}", airplane.price);
			infoIcon.renderer.enabled = true;
			airplaneTapZone.disable = true;
		}

		// Select new plane model
		planeModel.SetModel (modelIndex, animate);

		// Update plane parameters
		planeParams.SetParams (airplane.name, airplane.armor, airplane.speed, airplane.attack);

		// Check for end
		leftButton.disable = (modelIndex == 0);
		rightButton.disable = (modelIndex == planeModel.modelCount - 1);
	}
}
