/*
 * Shown only while StageResult is 0; a click moves on to the next level, or leaves the game scenes
 * after level 27.
 */
using UnityEngine;

public class NextLevelButton : MonoBehaviour {
	
	void Start () {
		if (PlayerPrefs.GetInt ("StageResult") != 0) {
			Destroy (gameObject);
			transform.localScale = new Vector3(-1,1,1);
		}
	}

	void OnClick(){
		GlobalVariables.player.PlayClick(3);
		if (PlayerPrefs.GetInt ("StageResult") == 0) {
			// After level 27, PUZZLE mode returns to level select and other modes return to the
			// menu.
			if(PlayerPrefs.GetInt("levelNum") == 27){//if last level
				if(PlayerPrefs.GetString("GameMode")=="PUZZLE"){
					Application.LoadLevel("SelectLevelScene");
				} else {
					Application.LoadLevel("MenuScene");
				}
			} else {
				PlayerPrefs.SetInt("levelNum",PlayerPrefs.GetInt("levelNum") + 1);
				// The level number is bumped and StageResult is set to 1 before GameScene loads.
				PlayerPrefs.SetInt("StageResult", 1);
				Application.LoadLevel("GameScene");
			}
		} else {
			Application.LoadLevel ("MenuScene");
		}
	}

	void Update () {
	}
}
