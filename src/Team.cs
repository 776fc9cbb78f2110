using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Team
{
	// The ones this team must destroy
	public List<Target> targets = new List<Target> ();
	public List<NetworkPlayer> players = new List<NetworkPlayer> ();
	public PlayerSpawner spawner;
}
