using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Fills the board with balls and keeps the score.
/// </summary>
public class BallGenerator : MonoBehaviour {
	public List<HexObject> balls = new List<HexObject>();
	// Filled by each BorderScript's Start, so the list must exist before any Start runs.
	public List<BorderScript> borders = new List<BorderScript>();
	public UILabel scoreLabel;
	public int score = 0;
	// Neighbouring balls are this far apart, inside the 0.1 to 0.4 that HexObject accepts.
	public float step = 0.25f;

	void Start() {
		// A 7 by 7 hexagonal grid: ball i sits in column i%7 and row i/7, odd columns half a step higher.
		for (int i = 0; i < 49; i++) {
			int column = i % 7;
			int row = i / 7;
			Vector3 pos = new Vector3((column - 3) * step * Mathf.Cos(Mathf.PI / 6), (row - 3) * step + (column % 2) * step / 2, 0);
			GameObject ball = Instantiate(Resources.Load("Ball"), pos, Quaternion.identity) as GameObject;
			ball.name = "Ball" + i;
			balls.Add(ball.GetComponentInChildren<HexObject>());
		}
		AddScore(0);
		if (PlayerPrefs.GetString("GameMode") == "PUZZLE")
			StartCoroutine(SetBorders());
	}

	IEnumerator SetBorders() {
		// Waits a frame, so that every border has registered in its Start.
		yield return null;
		Library.Levels.SingleLevel level = new Library.Levels().stage[PlayerPrefs.GetInt("levelNum") % 14];
		foreach (BorderScript border in borders)
			border.gameObject.SetActive(level.cell[border.column, border.row]);
	}

	public void AddScore(int points) {
		score += points;
		scoreLabel.text = score.ToString();
	}
}
