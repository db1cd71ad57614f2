/*
 * Quits the application when the exit key is pressed, but only while AMEvents reports that no exit
 * popup is showing.
 */
using UnityEngine;

public class ExitWithPopup : MonoBehaviour 
{
	public KeyCode keyForExit = KeyCode.Escape;
	private bool isExitPopupShow = false;	

	void Update() {
		if(Input.GetKeyDown(keyForExit)){
			if(!AMEvents.AMEvents.isShowExitPopup()){
				Application.Quit();
			}
		}
	}
}
