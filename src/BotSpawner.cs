/*
 * On a server, adds three bots a tenth of a second after start, with ids 101 to 103 and names Bot
 * 1 to Bot 3, and reports each one. Each player who connects removes the oldest remaining bot and
 * reports it; once none are left, further connections change nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class BotSpawner : MonoBehaviour
{
	private const int FIRST_ID = 100;
	private const int BOT_COUNT = 3;

	public event System.Action<MultiplayerBot> onBotConnected;
	public event System.Action<MultiplayerBot> onBotDisconnected;

	private List<MultiplayerBot> bots = new List<MultiplayerBot> ();

	void Start ()
	{
		if (Network.isServer)
			Invoke ("AddBots", 0.1f);
	}

	private void AddBots ()
	{
		for (int i = 1; i <= BOT_COUNT; i++)
		{
			MultiplayerBot bot = new GameObject ("Bot " + i).AddComponent<MultiplayerBot> ();
			bot.id = FIRST_ID + i;
			bot.nickname = "Bot " + i;
			bots.Add (bot);
			if (onBotConnected != null)
				onBotConnected (bot);
		}
	}

	// A player takes a bot's place
	void OnPlayerConnected (NetworkPlayer player)
	{
		if (bots.Count > 0)
		{
			MultiplayerBot bot = bots[0];
			bots.RemoveAt (0);
			Destroy (bot.gameObject);
			if (onBotDisconnected != null)
				onBotDisconnected (bot);
		}
	}
}
