using UnityEngine;

/// <summary>
/// On each tutorial ball's root: the ball joins a chain only while inTrigger is set.
/// </summary>
public class OnBang : MonoBehaviour {
	public bool inTrigger = true;
}
