/*
 * Plays the victory, defeat or overheat clip through the AudioSource of the scene's sound manager,
 * replacing the clip it held. With no manager, nothing plays.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioClip victoryTheme;
	public AudioClip defeatTheme;
	public AudioClip overheat;

	public static void PlayVictoryTheme ()
	{
		Play (manager => manager.victoryTheme);
	}

	public static void PlayDefeatTheme ()
	{
		Play (manager => manager.defeatTheme);
	}

	public static void PlayOverheat (bool loop)
	{
		Play (manager => manager.overheat);
	}

	private static void Play (System.Func<SoundManager, AudioClip> clip)
	{
		SoundManager manager = (SoundManager)FindObjectOfType (typeof (SoundManager));
		if (manager != null)
		{
			// Host adds the AudioSource that this reads, on the manager's own object.
			AudioSource source = manager.GetComponent<AudioSource> ();
			source.clip = clip (manager);
			source.Play ();
		}
	}
}
