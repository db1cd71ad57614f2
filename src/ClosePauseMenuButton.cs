/*
 * Closes the pause menu it belongs to by destroying its parent, restoring normal time.
 */
using UnityEngine;

public class ClosePauseMenuButton : MonoBehaviour {
	void Start () {
	}

	void OnClick(){		
		Time.timeScale = 1.0f;
		GlobalVariables.player.PlayClick(1);
		Destroy (transform.parent.gameObject);
	}

	void Update () {
	
	}
}
