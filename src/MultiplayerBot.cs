/*
 * Holds a bot's id and nickname, as BotSpawner sets them.
 */
using UnityEngine;

public class MultiplayerBot : MonoBehaviour
{
	public int id;
	public string nickname;
}
