/*
 * Pointer that shows the expected moves for the first three tutorial stages. After a 3 s start, it
 * hops over the hexes of the wanted chain every half second. Between rounds it rests at (1,0,0)
 * for 1.5 s. It switches its sequence whenever TutorialScenario.stage changes.
 */
using UnityEngine;
using System.Collections;

public class TutorialPointer : MonoBehaviour {
	public TutorialGenerator generator;
	public TutorialScenario scenario;
	public TutorialMarker marker;
	// Use this for initialization
	void Start () {
		StartCoroutine(Stage1());
	}
	public void Hide() {
		// Sends the pointer to the same resting point Stage1 uses between rounds. TutorialScenario
		// calls this on every stage change.
		transform.position = new Vector3(1,0,0);
	}
	IEnumerator Stage1() {
		yield return new WaitForSeconds(3);
		
		int i = 0;
		while(scenario.stage==0) {
			// The targets are balls 39, 38 and 31, the three type-4 hexes set by
			// TutorialHexObject.Init. They match the 3-hex chain that stage 0 requires.
			if(i ==0) transform.position = generator.balls[39].transform.parent.transform.position;
			if(i ==1) transform.position = generator.balls[38].transform.parent.transform.position;
			if(i ==2) transform.position = generator.balls[31].transform.parent.transform.position;
			i++;
		yield return new WaitForSeconds(0.5f);
		// i goes 1, 2, 3 and then wraps to 0, followed by a 1.5 s rest.
		if(i>2) { i = i%3 ; transform.position = new Vector3(1,0,0); yield return new WaitForSeconds(1.5f);}
		}
		i = 0;
		yield return new WaitForSeconds(0.5f);
		transform.position = new Vector3(1,0,0);
		while(scenario.stage==1) {
			// Traces the five type-3 hexes in chain order for stage 1's 5-hex rule.
			if(i ==0) transform.position = generator.balls[16].transform.parent.transform.position;
			if(i ==1) transform.position = generator.balls[10].transform.parent.transform.position;
			if(i ==2) transform.position = generator.balls[17].transform.parent.transform.position;
			if(i ==3) transform.position = generator.balls[18].transform.parent.transform.position;
			if(i ==4) transform.position = generator.balls[25].transform.parent.transform.position;
			i++;
		yield return new WaitForSeconds(0.5f);
		if(i>4) {  i = i%5; transform.position = new Vector3(1,0,0); yield return new WaitForSeconds(1.5f);}
		}
		yield return new WaitForSeconds(1f);
		i = 0;
		// marker.mutant is set by Upgrade during the 5-hex chain that ends stage 1. From there,
		// the pointer sweeps two row steps above the hex, onto it and two row steps below. These
		// points are recomputed on every round because the hex can move.
		Vector3 uper = marker.mutant.transform.position;
			uper.y += generator.locator.sizes.y*2;
		Vector3 down = marker.mutant.transform.position;
			down.y -= generator.locator.sizes.y*2;
		while(scenario.stage==2) {
			uper = marker.mutant.transform.position;
			uper.y += generator.locator.sizes.y*2;
			down = marker.mutant.transform.position;
			down.y -= generator.locator.sizes.y*2;
			if(i ==0) transform.position = uper;
			if(i ==1) transform.position = marker.mutant.transform.position;
			if(i ==2) transform.position = down;
			i++;
		yield return new WaitForSeconds(0.5f);
		if(i>2) {i = i% 3; transform.position = new Vector3(1,0,0); yield return new WaitForSeconds(1.5f);}
		}
	// Leaves the pointer at rest once stage 3 begins.
	transform.position = new Vector3(1,0,0);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
