/*
 * From stage 4 on, each click or detected shake pushes every generated ball in one direction out
 * of a 3x3 grid of directions, stepping to the next direction each time. Each such event also
 * tells the scenario whether the stage is still 4.
 */
using UnityEngine;

public class TutorialForce : MonoBehaviour {
	public int coef = 0;
	public TutorialScenario scenario;
	void OnClick(){
	if(scenario.stage>=4){
		coef++;
		// coef cycles through 1..8 and then 0. x = coef%3-1 and y = coef/3-1, so coef 5 gives the
		// force (1,0) and coef 4 gives (0,0).
		coef = coef % 9;
		float force = 1;
		TutorialGenerator generator = GameObject.Find("Generator").GetComponent<TutorialGenerator>();
		foreach(TutorialHexObject Ahmed in generator.balls)
			Ahmed.transform.parent.rigidbody2D.AddForce(new Vector2(force*(coef%3-1),force*(coef/3-1)));
		scenario.MessageFromShaker(scenario.stage == 4);
	}
	}
	
	 void FixedUpdate () {
		if(scenario.stage>=4){
		Vector3 dir = Vector3.zero;
		for (int i = 0; i < Input.accelerationEventCount; i++) {
    		AccelerationEvent evt = Input.GetAccelerationEvent(i);
    		dir += evt.acceleration * evt.deltaTime;
		}
		// Sums this frame's acceleration events, each weighted by its duration, and rounds the sum
		// of the three components to three decimals. Any nonzero result above -0.015 counts as a
		// shake.
		float shaker = Mathf.Round(dir.x*1000+dir.y*1000+dir.z*1000)/1000;
		if(shaker>-0.015f && shaker != 0f) 
			OnClick();
		}
	}
}
