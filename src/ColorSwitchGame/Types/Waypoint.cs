using UnityEngine;

namespace ColorSwitchGame.Types{
	//this class represent a waypoint that will be used by the enemies
	//to move along
	
	[System.Serializable]
	public class Waypoint
	{
		//the point they need to walk to
		public Vector2			waypoint;
		//the time they need to wait before moving to the next waypoint
		//after reaching this one
		public float			waitTime;
	}
}
