/*
 * Plays a click sound and quits the application on click.
 */
using UnityEngine;

public class ButtonExit : MonoBehaviour {
	void OnClick(){
		GlobalVariables.player.PlayClick(3);
		Application.Quit ();
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
}
