using UnityEngine;

namespace ColorSwitchGame
{
	public class CSGSection : MonoBehaviour {
		
		// this variable will hold the distance we need to walk in y
		// to reach this section from the latest section spawned
		public float								sectionGap = 5.0f;
		

		void Start () 
		{
			// Reports this section's gap to the controller on start. DontRequireReceiver avoids an
			// error when no ChangeGap handler exists.
			CSGGameController.CSGcontroller.SendMessage("ChangeGap",
			                          sectionGap, 
			                          SendMessageOptions.DontRequireReceiver); 
		}
		
		void OnDrawGizmos()
		{
			Gizmos.color = Color.red;
			// For example, a section at y 3 with a gap of 5 draws its marker from x -10 to 10 at y
			// 8.
			Gizmos.DrawLine(new Vector2(-10.0f,transform.position.y + sectionGap),
			                new Vector2(10.0f,transform.position.y + sectionGap)); 
		}
	}
}
