using UnityEngine;

/// <summary>
/// Persistent sound controller on the boot object, reached through Instance: the menu's effect
/// sources and the background music.
/// </summary>
public class SoundScripts : MonoBehaviour
{
	public static SoundScripts Instance;

	public AudioSource BtnClick;
	public AudioSource Back;
	public AudioSource LevelSelect;
	public AudioSource PowerSelect;
	public AudioSource Gunselect;
	public AudioSource GunUpgrade;
	public AudioSource MainToPlay;

	void Awake()
	{
		Instance = this;
	}

	public void PlaySounds(AudioSource Sound)
	{
		Sound.Play();
	}

	public void StopSounds(AudioSource Sound)
	{
		Sound.Stop();
	}

	public void MuteSounds()
	{
		MuteEffects(true);
	}

	public void UnMuteSounds()
	{
		MuteEffects(false);
	}

	public void MuteBGSounds()
	{
		MainToPlay.mute = true;
	}

	/// <summary>
	/// Music stopped at start (Music was 0) starts here, so turning it on is always heard.
	/// </summary>
	public void UnMuteBGSounds()
	{
		MainToPlay.mute = false;
		if(!MainToPlay.isPlaying)
		{
			PlaySounds(MainToPlay);
		}
	}

	void MuteEffects(bool Mute)
	{
		foreach(AudioSource Sound in new AudioSource[] { BtnClick, Back, LevelSelect, PowerSelect, Gunselect, GunUpgrade })
		{
			Sound.mute = Mute;
		}
	}
}
