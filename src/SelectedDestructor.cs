using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the chain that is being dragged and destroys it when the mouse button goes up.
/// </summary>
public class SelectedDestructor : MonoBehaviour {
	public List<HexObject> condemned = new List<HexObject>();
	// 0 means no chain yet.
	public int selectedColor = 0;
	public Vector3 PrevPos;
	public Vector3 Difference;
	public float distance;

	void Update() {
		// The chain is judged on the first frame that the mouse button is up.
		if (Input.GetMouseButton(0) || condemned.Count == 0)
			return;
		if (condemned.Count >= 3) {
			GlobalVariables.player.PlayCoin();
			GameObject.Find("Generator").GetComponent<BallGenerator>().AddScore(10 * condemned.Count);
			// A chain of 5 or more outside puzzle mode keeps its last ball that is not a bonus and upgrades it.
			HexObject kept = null;
			if (condemned.Count >= 5 && PlayerPrefs.GetString("GameMode") != "PUZZLE")
				foreach (HexObject ball in condemned)
					if (ball.type < 10)
						kept = ball;
			// Every ball's own code shows the points, fires a bonus and drops the ball in again; the
			// lightning reads selectedColor, so the chain is reset only after.
			foreach (HexObject ball in condemned) {
				if (ball == kept)
					ball.Upgrade(System.Math.Min(10 + condemned.Count - 5, 13));
				else
					ball.ReSurrect();
			}
		} else {
			foreach (HexObject ball in condemned)
				ball.Blink(false);
		}
		ClearChain();
	}

	// Drops the chain without destroying it.
	public void DontKill() {
		foreach (HexObject ball in condemned)
			ball.Blink(false);
		ClearChain();
	}

	void ClearChain() {
		condemned = new List<HexObject>();
		selectedColor = 0;
		distance = 0;
		PrevPos = new Vector3(0, 0, 0);
	}
}
