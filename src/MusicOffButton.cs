/*
 * Flips the MusicOff value in PlayerPrefs between 0 and 1 on click, then calls PlayMisic(true);
 * the button shows pressed while it is 1.
 */
using UnityEngine;

public class MusicOffButton : MonoBehaviour {
	public ButtonPressed myButton;

	public int musicOff {
		get{
			return PlayerPrefs.GetInt("MusicOff");
		}
		set{
			PlayerPrefs.SetInt("MusicOff", value);
		}
	}

	void Awake(){
		// A missing key reads as 0 and is written back, so the key exists afterwards.
		musicOff = PlayerPrefs.GetInt ("MusicOff");
		myButton.pressed = musicOff==1;
	}

	void OnClick () {
		GlobalVariables.player.PlayClick (3);
		if (musicOff == 1) {
			musicOff = 0;
		} else {
			musicOff = 1;
		}
		GlobalVariables.player.PlayMisic (true);
	}

	void Start () {
	}

	void Update () {
	}
}
