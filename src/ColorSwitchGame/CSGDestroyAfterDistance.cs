using UnityEngine;

namespace ColorSwitchGame
{
	public class CSGDestroyAfterDistance : MonoBehaviour {

		//value for the distance to destroy
		public float destroyAfterDistance = 10.0f;
		//how often to check
		public float checkTime = 5.0f;
		// Use this for initialization
		void Start () {
			// The first check runs checkTime seconds after Start and then every checkTime seconds.
			// Only x and y count toward the distance.
			InvokeRepeating("CheckDistance",checkTime,checkTime);
		}
		
		void CheckDistance ()
		{
			//if the distance between the camera and itself is greater than destroyAfterDistance
			if(Vector2.Distance(Camera.main.transform.position,this.transform.position) > destroyAfterDistance)
			{
				Destroy(this.gameObject);
			}
		}
	}

}
