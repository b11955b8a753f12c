/*
 * Two AudioSources are added to this object in Awake. One-shot effects play on effectSource and
 * may overlap. Looped clips play on loopSource, where each new loop replaces the previous clip and
 * StopInGameLoop stops it.
 */
using UnityEngine;

// Button and egg sounds as one-shots; pouring, blender and jug mixing as the in-game loop.
public class SoundManager : Singleton<SoundManager> {

	public AudioClip buttonSound, button1Sound, eggCrackingSound, eggBreakingSound, pouringSound, blenderSound, jugMixingSound;
	public AudioSource effectSource, loopSource;

	void Awake()
	{
		// These assignments replace any sources set on the public fields beforehand.
		effectSource = gameObject.AddComponent<AudioSource>();
		loopSource = gameObject.AddComponent<AudioSource>();
		loopSource.loop = true;
	}

	public void PlayButtonSound() { effectSource.PlayOneShot(buttonSound); }
	public void PlayButton1Sound() { effectSource.PlayOneShot(button1Sound); }
	public void PlayEggCrackingSound() { effectSource.PlayOneShot(eggCrackingSound); }
	public void PlayEggBreakingSound() { effectSource.PlayOneShot(eggBreakingSound); }
	public void PlayPouringSound() { PlayLoop(pouringSound); }
	public void PlayBlenderSound() { PlayLoop(blenderSound); }
	public void PlayJugMixingSound() { PlayLoop(jugMixingSound); }

	void PlayLoop(AudioClip clip)
	{
		loopSource.clip = clip;
		loopSource.Play();
	}

	public void StopInGameLoop()
	{
		loopSource.Stop();
	}
}
