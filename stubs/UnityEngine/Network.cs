// A stand-in for Unity's legacy networking, not Unity: this process is the only peer.
namespace UnityEngine
{
	public struct NetworkPlayer
	{
		int index;
		public NetworkPlayer (int index) { this.index = index; }
		public override string ToString () { return index.ToString (); }
	}

	public enum RPCMode { All, AllBuffered }

	public static class Network
	{
		public static bool isServer, isClient;
		public static NetworkPlayer player;

		public static void InitializeServer (int connections, int port, bool useNat) { isServer = true; player = new NetworkPlayer (0); }
		public static void Connect (string host, int port) { isClient = true; player = new NetworkPlayer (1); }
		public static void RemoveRPCs (NetworkPlayer player) {}
		public static void DestroyPlayerObjects (NetworkPlayer player) {}

		public static void Disconnect ()
		{
			isServer = isClient = false;
			PlayerLoop.Send ("OnDisconnectedFromServer");
		}
	}

	public class NetworkView : Behaviour
	{
		// Calls the [RPC] method of that name on the components of its object.
		public void RPC (string name, RPCMode mode, params object[] args)
		{
			foreach (Component c in gameObject.components.ToArray ())
				PlayerLoop.Call (c, name, args);
		}
	}
}
