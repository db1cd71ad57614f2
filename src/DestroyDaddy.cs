using UnityEngine;

/// <summary>
/// On each ball's sprite child: moves the ball's root.
/// </summary>
public class DestroyDaddy : MonoBehaviour {
	// The ball drops back in above the board, at half its x.
	public void Teleport() {
		transform.parent.transform.position = new Vector3(transform.parent.position.x * 0.5f, 1f);
	}
}
