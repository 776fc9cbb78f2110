/*
 * Holds the list of buyable planes, each with a name, a price and three ratings, and finds the
 * instance in the scene.
 */
using UnityEngine;

public class AirplaneData : MonoBehaviour
{
	[System.Serializable]
	public class AirplaneInfo
	{
		public string name;
		public int price;
		public float armor;
		public float speed;
		public float attack;
	}

	public AirplaneInfo[] airplaneList;

	public static AirplaneData Find ()
	{
		return (AirplaneData)FindObjectOfType (typeof (AirplaneData));
	}
}
