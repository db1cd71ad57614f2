using UnityEngine;

public class PauseButton : MonoBehaviour {
	
	void Start () {
	}

	void OnClick(){
		// Unity appends (Clone) to instantiated names; an open pause menu is closed by this click,
		// and while the exit menu is open the click does nothing.
		if (GameObject.Find ("PauseMenu(Clone)") == null && GameObject.Find ("ExitMenuBack(Clone)") == null) {//if no menu exists
			Instantiate (Resources.Load ("PauseMenu"), transform.position, transform.rotation);
			Time.timeScale = 0.0f;
			GlobalVariables.player.PlayClick (3);
		} else if (GameObject.Find ("PauseMenu(Clone)") != null) {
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
