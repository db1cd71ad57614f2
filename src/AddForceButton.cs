/*
 * Pushes every ball in the Generator's BallGenerator along a direction that steps through a 3x3
 * grid on each click; a shake, found by low-pass filtering the accelerometer each physics step,
 * fires the same click.
 */
using UnityEngine;

public class AddForceButton : MonoBehaviour {
	public int coef;
	public SelectedDestructor destro;
	private float lowPassFilterFactor;
	private Vector3 acceleration;
	private Vector3 deltaAcceleration;
	private float accelerometerUpdateInterval = 1.0f / 60.0f;
	private float lowPassKernelWidthInSeconds = 1.0f;
	private float shakeDetectionThreshold = 2.0f;
	private Vector3 lowPassValue= Vector3.zero;

	void Awake(){
		lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
		shakeDetectionThreshold = 1.0f;
		lowPassValue = Input.acceleration;
		acceleration = Vector3.zero;
	}
	
	void Start () {
	
	}

	void OnClick(){
		destro.DontKill ();
		coef++;
		// coef wraps to 0..8, giving x = coef%3-1 and y = coef/3-1, each -1..1 times 15; coef 5
		// gives (15,0), while coef 4 gives no force.
		coef = coef%9;
		float p = 15.0f; 
		BallGenerator ba = GameObject.Find("Generator").GetComponent<BallGenerator>();
		foreach ( HexObject h in ba.balls) {
			h.transform.parent.rigidbody2D.AddForce(new Vector2(p * (coef%3-1),p * (coef/3-1)));
		}
		GlobalVariables.player.PlayClick (3);
	}

	void FixedUpdate(){
		acceleration = Input.acceleration;
		lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
		// Only the gap between the raw reading and its slow average counts, so steady tilt never
		// triggers.
		deltaAcceleration = acceleration - lowPassValue;
		
		if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
		{
			OnClick ();
		}
	}
}
