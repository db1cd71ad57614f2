/*
 * On Awake, precomputes the board's cell positions from border transforms, so they are ready when
 * hexes ask for them through GetLocation.
 */
using UnityEngine;
	public class TutorialLocator : MonoBehaviour {
		public Transform[] verticalBorders;
		public Transform[] horizontalBorders;
		public Vector3[,] coords;
		public Vector2 sizes;

		void Awake () {
			InitCoords();
		}
		
		void InitCoords() {
			// Even columns sit at the middle between two borders on each axis. Odd columns sit on
			// a border line on both axes. For example, column 3 uses horizontalBorders[2].x and
			// verticalBorders[i+1].y. This needs at least 8 vertical and 5 horizontal borders.
			coords = new Vector3[7,8];
			for(int i =0;i <7;i++){
				
				for(int j = 0;j<7;j++)
				{
					if(j%2 == 0) {
						coords[j,i] = Vector3.zero;
						coords[j,i].y = (verticalBorders[i].position.y+verticalBorders[i+1].position.y)/2;
						coords[j,i].x = (horizontalBorders[j/2].position.x+horizontalBorders[j/2+1].position.x)/2;
					}
					else{
						coords[j,i] = Vector3.zero;
						coords[j,i].y = verticalBorders[i+1].position.y;
						coords[j,i].x = horizontalBorders[(j+1)/2].position.x;
					}
				}
			}
			
			// Offset between cells (1,1) and (2,2). TutorialPointer uses its y as the step to the
			// next row.
			sizes = new Vector2(coords[2,2].x - coords[1,1].x , coords[2,2].y - coords[1,1].y);
		}
		
		/// <summary>
		/// Returns Vector3.zero only when coords is null. Indices outside 7 by 8 still throw.
		/// </summary>
		public Vector3 GetLocation(int x, int y){
			try {
				
			return coords[x,y];
			}
			catch(System.NullReferenceException){
					return Vector3.zero;
			}
		
		}
		
		void Update () {
		
		}
	}
