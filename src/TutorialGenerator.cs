/*
 * Builds the tutorial board of 50 hexes. The sample hex already in the scene becomes number 0.
 * After that, one TutorialBall prefab per frame is created far above the scene, named, scaled like
 * the sample, added to balls and numbered through Init.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

	public class TutorialGenerator : MonoBehaviour {
	
		public List<TutorialHexObject> balls;
		public GameObject sample;
		public TutorialLocator locator;
		void Start () {
			balls = new List<TutorialHexObject>();
			StartCoroutine(GenerateBalls());
		}
		public IEnumerator GenerateBalls(){
			int i=0;
				  balls.Add(sample.GetComponentInChildren<TutorialHexObject>());
				  sample.GetComponentInChildren<TutorialHexObject>().Init(i);
			// i runs from 1 to 49, so each list index equals the hex's Init number. Fixed indices
			// such as 17 or 39, which other scripts read, exist only after that many frames.
			while(i<49) {
			i++;
			yield return new WaitForEndOfFrame();
			Vector3 pos = new Vector3(10,10000,0);
			GameObject ball = Instantiate(Resources.Load("TutorialBall"),pos, transform.rotation) as GameObject;
			ball.name = "HexObject"+i;
			ball.transform.localScale = sample.transform.localScale;
			balls.Add(ball.GetComponentInChildren<TutorialHexObject>());
			ball.GetComponentInChildren<TutorialHexObject>().Init(i);
			}
		}
		
	
	
	// Update is called once per frame
	void Update () {

	}
}
