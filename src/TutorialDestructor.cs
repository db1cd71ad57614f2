/*
 * Judges the chain of hexes gathered while dragging once the mouse button is released.
 * TutorialHexObject.OnDragOver fills condemned and sets selectedColor and PrevPos. Update checks
 * the chain against the current stage's rules. An accepted chain reports to TutorialScenario and
 * is removed from the board, then all selection state is reset.
 */
using UnityEngine;
using System.Collections.Generic;

	public class TutorialDestructor: MonoBehaviour {
		/// <summary>
		/// Replaced with a new empty list after each release. MouseUp restores its hexes but leaves
		/// the list as it is.
		/// </summary>
		public List<TutorialHexObject> condemned;
		public bool mousePressed = false;
		public int selectedColor =0;
		public Vector3 PrevPos;
		public Vector3 Difference;
		public float distance;
		public TutorialGenerator controller;
		public TutorialScenario scenario;
		// Use this for initialization
		void Start () {
			condemned = new List<TutorialHexObject>();
		}
		public void Condemn(TutorialHexObject Ahmed) {
			condemned.Add(Ahmed);
		}
		public void MouseUp() {
		foreach(TutorialHexObject E in condemned)
			E.ReSurrect();
		}
	
	public int CountToDestroy(){
		return 5;
	}
		// Update is called once per frame
		void Update () {
		mousePressed = Input.GetMouseButton(0);
		// The check runs once per release, because it needs the button up and a non-empty chain,
		// and the chain is emptied at the end.
		if(!mousePressed && condemned.Count!=0){
			
				// Stage rules: stage 0 accepts exactly 3 hexes, stage 1 exactly 5, stage 2 three
				// or four, and stage 3 or later none. Every rejected chain only has its blink
				// turned off.
				if(condemned.Count == 3 || scenario.stage!=0) {
				if(condemned.Count == 5 || scenario.stage!=1) {
				if((condemned.Count <= 4 && condemned.Count > 2 ) || scenario.stage!=2) {
					if(scenario.stage<3) {

			int AhmedNumber =-1;
			int type = 10;
			// With 5 or more hexes, the last one whose type is 6 or less is chosen to become type
			// 10. For example, five type-3 hexes pick index 4. All the others are reset and moved.
			if(condemned.Count>=5) 
			{for(int i = 0;i<condemned.Count;i++)	
			if(condemned[i].type<=6)
				AhmedNumber = i;
			type = 10;	}
			foreach(TutorialHexObject Ahmed in condemned) {
				// Reports true for each hex that was already type 10 before this chain was
				// handled.
				scenario.MessageFromAhmed(Ahmed.type == 10);
				if(AhmedNumber!=-1){
				if(Ahmed.Equals(condemned[AhmedNumber])) 
					Ahmed.Upgrade(type);
					else {
						Ahmed.ReSurrect();
						Ahmed.Teleport();
					}
				}
				else {
						Ahmed.ReSurrect();
						Ahmed.Teleport();
					}
				}
				// Sent after every hex is handled, so that stages 0 and 1 can advance on the chain
				// length.
				scenario.MessageFromDestructor(condemned.Count);
			GlobalVariables.player.PlayCoin();
			}
			else foreach(TutorialHexObject Ahmed in condemned) 
				Ahmed.Blink(false);
			
						}
						else foreach(TutorialHexObject Ahmed in condemned) 
				Ahmed.Blink(false);
						}
						else foreach(TutorialHexObject Ahmed in condemned) 
				Ahmed.Blink(false);
						}
						else foreach(TutorialHexObject Ahmed in condemned) 
				Ahmed.Blink(false);
			
				
			// Resetting selectedColor to 0 tells OnDragOver that the next hex dragged over starts
			// a new chain.
			condemned = new List<TutorialHexObject>();
			selectedColor=0;
			distance = 0;
			PrevPos = new Vector3(0,0,0);
			}
		}
}
