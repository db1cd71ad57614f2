/*
 * Highlight sprite that guides the player through the tutorial. It starts centred between four
 * reference objects and jumps onto ball 17 at a large size after stage 0. After Mutate it follows
 * the upgraded hex, and later it shows a pulsing arrow next to the button. BlackScreen recentres
 * it by calling Start again, and Shrink coroutines share the pulse counter.
 */
using UnityEngine;
using System.Collections;

public class TutorialMarker : MonoBehaviour {
	public GameObject coorderX;
	public GameObject coorderX2;
	public GameObject coorderY2;
	public GameObject coorderY;
	public GameObject mutant;
	public Transform button;
	public TutorialGenerator generator;
	public bool follow = false;
	public UISprite trigger;
	UISprite spr;
	public bool shrink = false;
	int pulse;
	// Use this for initialization
	void Start () {
		spr = GetComponent<UISprite>();
		float Y = (coorderY.transform.position.y+coorderY2.transform.position.y)/2;
		// X is half the midpoint of the two x references, which puts the marker halfway between
		// that midpoint and x 0.
		float X = 0.5f*(coorderX.transform.position.x+coorderX2.transform.position.x)/2;
		transform.position = new Vector3(X,Y,0);
	}
	public void Resize(){
	// Needs at least 18 generated balls.
	transform.position = generator.balls[17].transform.parent.transform.position;
				spr.width = 1200;spr.height = 1200; 
	}
	public void Mutate() {
		transform.position = mutant.transform.position;
		follow = true;
	}
	
	public void MarkerButton () {
		Hide();
		StartCoroutine(MarkerButtonIEnum());
	}
	/// <summary>
	/// Runs 0.7 s after Hide. It recentres the marker, then shows a 76 by 50 arrow at the button's
	/// height and at 0.55 of the button's x.
	/// </summary>
	IEnumerator MarkerButtonIEnum () {
		yield return new WaitForSeconds(0.7f);
		BlackScreen();
		trigger.spriteName = "arrow";
		trigger.width = 76; trigger.height = 50;
		trigger.enabled = true;
		Vector3 nPos = Vector3.zero;
		nPos.y = button.position.y;
		nPos.x = button.position.x*0.55f;
		trigger.transform.position = nPos;
		StartCoroutine(Shrink());
	}
	IEnumerator Shrink() {
		shrink = true;
		// Taking a new pulse number ends any older loop at its next check. The width alternates by
		// 11 every half second, so 76 becomes 87 and then 76 again.
		int mine = ++pulse;
		while(shrink && mine == pulse) {
		yield return new WaitForSeconds(0.5f);
		if(trigger.width%2==0) trigger.width +=11;
		else trigger.width -=11;
		}
		yield return new WaitForFixedUpdate();
	}
	public void BlackScreen(){
		// BlackScreen ends any running Shrink loop, and each Shrink ends the older ones, so exactly
		// one pulse keeps running.
		shrink = false;
		follow = false;
		Start();
		spr.spriteName = "center 1";
		spr.enabled = true;
	}
	public void Hide(){
		GetComponent<UISprite>().enabled = false;
		trigger.enabled = false;
	}
	public void Shake(){
		StartCoroutine(ShakeIEnum());
	}
	/// <summary>
	/// Works like MarkerButtonIEnum, but on the opposite side of x 0 and with the arrow's x scale
	/// flipped. BlackScreen stops the first Shrink, and the second Shrink keeps the arrow pulsing.
	/// </summary>
	IEnumerator ShakeIEnum () {
		yield return new WaitForSeconds(0.7f);
		trigger.spriteName = "arrow";
		trigger.width = 76; trigger.height = 50;
		trigger.enabled = true;
		Vector3 nPos = Vector3.zero;
		nPos.y = button.position.y;
		nPos.x = -button.position.x*0.55f;
		trigger.transform.localScale = new Vector3(-trigger.transform.localScale.x,trigger.transform.localScale.y, 1);
		trigger.transform.position = nPos;
		StartCoroutine(Shrink());
		BlackScreen();
		StartCoroutine(Shrink());
	}
	// Update is called once per frame
	void Update () {
		// While follow is set, the marker moves onto the mutant hex every frame. BlackScreen
		// clears follow.
		if(follow) transform.position = mutant.transform.position;
	}
}
