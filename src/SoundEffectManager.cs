using UnityEngine;

/// <summary>
/// Plays the level sounds through the AudioSource beside it. Kept across scene loads.
/// </summary>
public class SoundEffectManager : MonoBehaviour
{
	public static SoundEffectManager instance;
	public AudioClip levelFailedSound;
	public AudioClip levelSuccessSound;

	void Awake ()
	{
		instance = this;
		DontDestroyOnLoad (this);
	}

	public void playLevelFailedSound ()
	{
		GetComponent<AudioSource> ().PlayOneShot (levelFailedSound);
	}

	public void playLevelSuccessSound ()
	{
		GetComponent<AudioSource> ().PlayOneShot (levelSuccessSound);
	}
}
