/*
 * Bang button of the tutorial. Update keeps its ButtonPressed flag set only during stage 3. The
 * first click in stage 3 plays a click, toggles the global bang flag and hides the marker, and
 * OnDestroy clears that flag again.
 */
using UnityEngine;

public class TutorialBangScript : MonoBehaviour {
	public TutorialScenario scenario;
	public bool pressed = false;
	/// <summary>
	/// After the first accepted click, any further click just forces ButtonPressed back to true.
	/// </summary>
	void OnClick(){
		if(!pressed) {
		if(scenario.stage==3) {
		GlobalVariables.player.PlayClick(3);
		GlobalVariables.bangClicked = !GlobalVariables.bangClicked;
		scenario.marker.Hide();
		pressed = true;
		}
		else this.GetComponent<ButtonPressed>().pressed = false;
		}
		else this.GetComponent<ButtonPressed>().pressed = true;
	}
	void Start () {
	
	}
	void Update(){
		if(scenario.stage==3)
			this.GetComponent<ButtonPressed>().pressed = true;
		else this.GetComponent<ButtonPressed>().pressed = false;
	}
	
	void OnDestroy(){
		GlobalVariables.bangClicked = false;
	}
}
