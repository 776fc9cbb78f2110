/*
 * Reports whether this host runs the network server, and can drop the connection.
 */
using UnityEngine;

public class Server : MonoBehaviour
{
	public bool initialized { get { return Network.isServer; } }

	public static Server Find ()
	{
		return (Server)FindObjectOfType (typeof (Server));
	}

	public void Disconnect ()
	{
		Network.Disconnect ();
	}
}
