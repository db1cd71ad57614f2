/*
 * Toggles the bang flag while bangs remain and shows the remaining bang count on the label after
 * every physics step.
 */
using UnityEngine;
using System.Collections;

public class BangButton : MonoBehaviour {
	public UILabel label;
	void OnClick(){
		if (GlobalVariables.bangCount > 0) {
			GlobalVariables.bangClicked = !GlobalVariables.bangClicked;
			GlobalVariables.player.PlayClick(3);
		} else {
			// With no bangs left, the pressed look is reset to the current flag and a different
			// click sound plays.
			GetComponent<ButtonPressed>().pressed = GlobalVariables.bangClicked;
			GlobalVariables.player.PlayClick(0);
		}
	}

	void Start () {
		StartCoroutine (fUpdate ());
	}
	
	IEnumerator fUpdate(){
		while (true) {			
			yield return new WaitForFixedUpdate();
			label.text = GlobalVariables.bangCount.ToString();
		}
	}
	
	void FixedUpdate () {
	
	}
}
