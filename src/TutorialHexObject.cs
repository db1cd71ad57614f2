/*
 * One hex of the tutorial board. Init gives it a number, a scripted colour type and a grid cell.
 * OnDragOver adds it to or removes it from the shared TutorialDestructor chain under the stage's
 * size limits. The destructor then calls Upgrade, ReSurrect or Teleport on it. A type-10 hex turns
 * into an explosion with an enlarged trigger collider, and ReturnBack plays and reverts that
 * explosion. The ball's look uses the parent's sprite, and the explosion frames use this object's
 * own sprite.
 */
using UnityEngine;
using System.Collections;

	public class TutorialHexObject : MonoBehaviour {
		public GameObject sample;
		public TutorialLocator locator;
		/// <summary>
		/// Colour index used in the parent sprite name. 10 marks a bang hex, and ReSurrect sets
		/// every other type to 1.
		/// </summary>
		public int type;
		UISprite spr;
		UISprite mySpr;
		public int num;
		public TutorialDestructor chopper;
		public TutorialScenario scenario;

		/// <summary>
		/// Finds shared objects by name, so objects named Generator, TutorialTips and Sample must
		/// be in the scene.
		/// </summary>
		void Start () {
			locator = GameObject.Find("Generator").GetComponent<TutorialLocator>();	
			mySpr = GetComponent<UISprite>();
			spr = transform.parent.GetComponent<UISprite>();
			scenario = GameObject.Find("TutorialTips").GetComponent<TutorialScenario>();
			sample = GameObject.Find("Sample");
			transform.parent.transform.localScale = sample.transform.localScale;
			chopper = GameObject.Find("Generator").GetComponent<TutorialDestructor>();
		}
		/// <summary>
		/// TutorialGenerator calls this right after creating the hex, so it fetches locator and spr
		/// itself instead of relying on Start.
		/// </summary>
		public void Init(int inNum) {
			locator = GameObject.Find("Generator").GetComponent<TutorialLocator>();
			num = inNum;
			spr = transform.parent.GetComponent<UISprite>();
			type = inNum%GlobalVariables.maxColors;
				// The modulo result is overwritten. Every hex is type 2 except the scripted ones:
				// 38, 39 and 31 become type 4, and 10, 16, 17, 18 and 25 become type 3. These are
				// the hexes TutorialPointer shows for stages 0 and 1.
				type = 2;
				 if(inNum == 39 || inNum == 38 || inNum ==31) type = 4;
				 if(inNum == 16 || inNum == 10 || inNum == 25 || inNum == 18 || inNum == 17) type = 3;
			spr.spriteName = "ball"+type.ToString();
		StartCoroutine(Posit());
		}
		
		/// <summary>
		/// Places the parent at grid column num%7 and row num/7, one frame later. For example, hex
		/// 23 goes to cell (2,3).
		/// </summary>
		IEnumerator Posit() {
			yield return new WaitForEndOfFrame();
				
			Vector3 pos = locator.GetLocation(num%7,num/7);
			transform.parent.transform.position = pos;
		}
		
		/// <summary>
		/// true halves the ball sprite's alpha to mark the hex as selected, and false restores full
		/// alpha.
		/// </summary>
		public void Blink(bool b) {
			Color c = spr.color;
			if(b)
			c.a = 0.5f;
			else
			c.a = 1f;
			spr.color = c;
		}
		
		
		/// <summary>
		/// Shows the type-10 ball sprite whatever inType is. It then makes the Marker jump to this
		/// hex and follow it.
		/// </summary>
		public void Upgrade(int inType) {
			Blink(false);
			
			type = inType;
			spr.spriteName = "ball"+10.ToString();
			GameObject.Find("Marker").GetComponent<TutorialMarker>().mutant = gameObject;
			GameObject.Find("Marker").GetComponent<TutorialMarker>().Mutate();
		}
		public void ReSurrect() {
			// A bang hex becomes a motionless explosion. Its parent is tagged "bang", and its
			// collider becomes a trigger of radius 2.1 times GlobalVariables.size. ReturnBack
			// plays the explosion frames and then restores the hex.
			if(type == 10) {
				GlobalVariables.player.Playbang();
			CircleCollider2D hitbox = transform.parent.GetComponent<CircleCollider2D>();
			transform.parent.tag = "bang";
			hitbox.isTrigger = true; hitbox.radius = 2.1f * GlobalVariables.size;
				mySpr.width = 500; mySpr.height = 500;
				Blink(false);
				transform.parent.rigidbody2D.gravityScale = 0;
				transform.parent.rigidbody2D.velocity = new Vector2(0,0);
				mySpr.spriteName = "ex1";
				StartCoroutine(ReturnBack());
			} else {
				Blink(false);
				// Non-bang hexes become type 1 and show "ball0", because the sprite name uses
				// type-1.
				type = 1;

				 spr.spriteName = "ball"+(type-1).ToString();
			}
		}
		/// <summary>
		/// For a bang, steps mySpr through ex1 to ex8, one physics step each. It then restores the
		/// ball sprite, collider, sizes, tag and gravity, and finally resets and moves the hex.
		/// </summary>
		IEnumerator ReturnBack() {
			if(type == 10) {
				spr.enabled = false;
				mySpr.enabled = true;
				for(int i = 1; i <9;i++) { mySpr.spriteName = "ex"+i.ToString(); yield return new WaitForFixedUpdate();}
				spr.enabled = true;
				mySpr.enabled = false;
			transform.parent.tag = "none";
				spr.color = new Color(spr.color.r,spr.color.g,spr.color.b,1);
			CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
				coll.isTrigger = false;
				coll.radius = GlobalVariables.size - 2;
				mySpr.width = (int)GlobalVariables.size*2;mySpr.height = (int)GlobalVariables.size*2;
				Blink(false);
				transform.parent.rigidbody2D.gravityScale = 2;
				// Setting type to 1 before ReSurrect sends the hex down the non-bang branch.
				// Without it, ReSurrect would start another explosion.
				type = 1;
				ReSurrect();
				Teleport();
			} else {
			UISprite spr = transform.parent.GetComponent<UISprite>();
			yield return new WaitForSeconds(1f);
				
			CircleCollider2D coll = transform.parent.GetComponent<CircleCollider2D>();
			transform.parent.tag = "none";
				
				coll.isTrigger = false;
				coll.radius = GlobalVariables.size - 2;
				spr.width = (int)GlobalVariables.size*2;spr.height = (int)GlobalVariables.size*2;
				Blink(false);
				transform.parent.rigidbody2D.gravityScale = 2;
				transform.parent.rigidbody2D.velocity = new Vector2(0,0);
				type = 1;
				ReSurrect();
				transform.parent.transform.position = new Vector3(0,10,0);
				Teleport();
		}
		}
		
		/// <summary>
		/// Moves the hex to height 1 at half its current x. For example, x 4 becomes 2. Bang hexes
		/// stay where they are.
		/// </summary>
		public void Teleport() {
			if(type!=10)
			transform.parent.transform.position = new Vector3(transform.parent.position.x*0.5f,1f);
		}
		/// <summary>
		/// Accepts this hex as the next link only if its planar distance from the chain's previous
		/// hex is between 0.1 and 0.2 units. The distance is also stored in the destructor.
		/// </summary>
		bool DistanceCorrect(){
			chopper.Difference = chopper.PrevPos - transform.position;
			chopper.distance = Mathf.Sqrt(chopper.Difference.x*chopper.Difference.x+chopper.Difference.y*chopper.Difference.y);
			return chopper.distance<0.2f && chopper.distance>0.1f;
		}
		 void OnDragOver(GameObject draggedObject)
		{
			// Only hexes whose parent OnBang reports inTrigger react to a drag.
			if(transform.parent.GetComponent<OnBang>().inTrigger) {
			// selectedColor 0 means no chain has started, so this hex fixes the chain's colour.
			// From stage 3 on, this branch is skipped.
			if(chopper.selectedColor == 0 && scenario.stage<3){
				chopper.selectedColor = type;
				chopper.PrevPos = transform.position;
				chopper.condemned.Add(this);
				chopper.distance = 0;
				chopper.Difference = new Vector3(0,0,0);
				Blink(true);
			}
			else {
				bool added = false;
				// A hex joins the chain if four things hold. It must match the chain colour or be
				// type 10 or higher. It must not be in the chain yet, and it must be a neighbour.
				// The chain must also stay under the stage cap: 3 in stage 0, 5 in stage 1, and 4
				// in stage 2 and later.
				if(chopper.selectedColor == type || type >=10) {
					if(!chopper.condemned.Contains(this) && DistanceCorrect()){
						if((chopper.condemned.Count<3||scenario.stage != 0)) {
							if((chopper.condemned.Count < 5||scenario.stage != 1)) {
								if(chopper.condemned.Count<4||(scenario.stage != 2 && scenario.stage < 3)) {
									chopper.PrevPos = transform.position;
						chopper.condemned.Add(this);
						Blink(true);
						added = true;
							}
							}
						}
						
					
			}
				}
			// Dragging back over the last hex of a longer chain removes that hex and sets PrevPos
			// to the new last hex. This shortens the chain one step at a time, and a chain's only
			// hex is never dropped this way.
			if(!added && chopper.condemned.Contains(this) && chopper.condemned[chopper.condemned.Count-1].Equals(this) && chopper.condemned.Count!=1){
						chopper.condemned.Remove(this);
						Blink(false);
						chopper.PrevPos = chopper.condemned[chopper.condemned.Count-1].transform.position;
			}	
			}
			// A drag-over with the button already up takes this hex out of the chain.
			if(!Input.GetMouseButton(0) && chopper.condemned.Contains(this)) chopper.condemned.Remove(this);
			}
		}
		void OnClick() {
			// In stage 3, once the bang button has set the flag, clicking turns this hex into a
			// bang, uses up the flag and advances the scenario.
			if(scenario.stage==3 && GlobalVariables.bangClicked) {
				GlobalVariables.bangClicked = false;
				type = 10;
				ReSurrect();
				scenario.MessageFromHex(true);
			}
		}
		
	// Update is called once per frame
	void Update () {

	}
}
