using UnityEngine;

/// <summary>
/// Plays the music and the sounds. One per game: it sits on the start scene's sound object and is kept
/// across scenes.
/// </summary>
public class SoundPlayer : MonoBehaviour {
	public AudioSource music;
	public AudioSource sound;
	public AudioClip musicClip;
	public AudioClip[] clicks;
	public AudioClip[] bonuses;
	public AudioClip bang;
	public AudioClip hole;
	public AudioClip voltage;
	public AudioClip coin;
	public float mVolume;
	public float sVolume;

	void Awake() {
		// Coming back to the start scene makes a second copy, which leaves the first one playing.
		if (GlobalVariables.player != null && GlobalVariables.player != this) {
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
		GlobalVariables.player = this;
		mVolume = PlayerPrefs.GetFloat("mVolume", 1);
		sVolume = PlayerPrefs.GetFloat("sVolume", 1);
	}

	void Start() {
		if (GlobalVariables.player == this)
			PlayMisic(true);
	}

	void Play(AudioClip clip) {
		sound.PlayOneShot(clip, sVolume);
	}

	public void PlayClick(int i) { Play(clicks[i]); }
	public void PlayBonus(int i) { Play(bonuses[i]); }
	public void Playbang() { Play(bang); }
	public void PlayHole() { Play(hole); }
	public void PlayVoltage() { Play(voltage); }
	public void PlayCoin() { Play(coin); }

	public void PlayMisic(bool play) {
		if (play && PlayerPrefs.GetInt("MusicOff") != 1) {
			music.clip = musicClip;
			music.loop = true;
			music.volume = mVolume;
			if (!music.isPlaying)
				music.Play();
		} else {
			music.Stop();
		}
	}

	public void SetMusicVolime() {
		mVolume = FindObjectOfType<SetMusicVolume>().volume;
		music.volume = mVolume;
		PlayerPrefs.SetFloat("mVolume", mVolume);
	}

	public void SetSoundVolume() {
		sVolume = FindObjectOfType<SetSoundVolume>().volume;
		sound.volume = sVolume;
		PlayerPrefs.SetFloat("sVolume", sVolume);
	}
}
