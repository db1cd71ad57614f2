/*
 * Holds the tutorial stage number that the other tutorial scripts read. The stage advances when
 * the destructor, a hex or the shaker reports the expected action. Each advance hides the pointer
 * and steers the marker. A coroutine rewrites the main label from the stage on every physics step.
 */
using UnityEngine;
using System.Collections;

public class TutorialScenario : MonoBehaviour {
	public int stage = 0;
	public UILabel mainLabel;
	public UILabel skip;
	public TutorialMarker marker;
	public TutorialPointer pointer;
	// Use this for initialization
	void Start () {
		skip.text = Words.skipTutorial;
		StartCoroutine(fUpdate());
	}
	IEnumerator fUpdate() {
		yield return new WaitForSeconds(0.1f);
		for(;;){
			yield return new WaitForFixedUpdate();
		mainLabel.text = StageLabel();
		}
	}
	/// <summary>
	/// Called for each hex of an accepted chain. A type-10 hex advances the stage and sends the
	/// marker to the button arrow.
	/// </summary>
	public void MessageFromAhmed(bool AhmedDead){
		if(AhmedDead){
		NextStage();
		marker.MarkerButton();
	}
	}
	public void MessageFromDestructor(int count){
		// Stage 0 advances on a 3-hex chain and moves the marker onto ball 17. Stage 1 advances on
		// a 5-hex chain.
		if(stage == 1 && count == 5 )
			NextStage();
		if(stage == 0 && count == 3) {
			NextStage();
			marker.Resize();
		}
	}
	public void MessageFromHex(bool banged) {
		if(banged) {
			NextStage();
			marker.Shake();
		}
	}
	public void MessageFromShaker(bool shaked) {
		if(shaked) {
			NextStage();
			marker.Hide();
		}
	}
	public bool NextStage() {
		stage++;
		pointer.Hide();
		return true;
	}
	/// <summary>
	/// Stages outside 0 to 5 get a fixed filler string.
	/// </summary>
	public string StageLabel(){
		if(stage ==0) return Words.firstTip;
		if(stage ==1) return Words.secondTip;
		if(stage ==2) return Words.thirdTip;
		if(stage ==3) return Words.fourthTip;
		if(stage ==4)  {if(Application.platform == RuntimePlatform.OSXPlayer) return Words.tipForMac; else return Words.tipForMac; }
		if(stage ==5) return Words.finalTip;
		return "000000000000";
	}
	void FixedUpdate () {
	
	}
}
