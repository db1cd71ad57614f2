/*
 * A click or Escape goes back to MenuScene; Escape on MenuScene quits instead.
 */
using UnityEngine;
using System.Collections;

public class BackToMenu : MonoBehaviour {
	
	void Start () {
	}

	void OnClick(){
		GlobalVariables.player.PlayClick (3);
		StartCoroutine (LoadMenu ());
	}

	IEnumerator LoadMenu(){
		// WaitForSeconds uses scaled time, so with timeScale 0 the wait would never end.
		Time.timeScale = 1.0f;
		yield return new WaitForSeconds(0.4f);

		Application.LoadLevel ("MenuScene");
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(Application.loadedLevelName != "MenuScene") {
				OnClick ();
			} else {
				Application.Quit();
			}
		}
	}
}
