using UnityEngine;

public class PauseButton : MonoBehaviour {
	
	void Start () {
	}

	void OnClick(){
		// Unity appends (Clone) to instantiated names; if either menu is open, this click closes
		// the pause menu.
		if (GameObject.Find ("PauseMenu(Clone)") == null && GameObject.Find ("ExitMenuBack(Clone)") == null) {//if no menu exists
			Instantiate (Resources.Load ("PauseMenu"), transform.position, transform.rotation);
			Time.timeScale = 0.0f;
			GlobalVariables.player.PlayClick (3);
		} else {
			Destroy(GameObject.Find ("PauseMenu(Clone)"));
			Time.timeScale = 1.0f;
			GlobalVariables.player.PlayClick (1);
		}
	}

	void Update () {
		if (!GetComponent<ButtonPressed> ().pressed && GameObject.Find ("PauseMenu(Clone)") == null) {
			GetComponent<ButtonPressed> ().pressed = true;
		}

		// Escape only opens the pause menu, and does nothing here while it is open.
		if (GameObject.Find ("PauseMenu(Clone)") == null && Input.GetKeyDown (KeyCode.Escape)) {
			OnClick();
		}
	}
}
