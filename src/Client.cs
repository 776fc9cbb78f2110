/*
 * Reports whether this host is a network client, and can drop the connection.
 */
using UnityEngine;

public class Client : MonoBehaviour
{
	public enum State { Disconnected, Connected }

	public State state { get { return Network.isClient? State.Connected : State.Disconnected; } }

	public static Client Find ()
	{
		return (Client)FindObjectOfType (typeof (Client));
	}

	public void Disconnect ()
	{
		Network.Disconnect ();
	}
}
