using UnityEngine;

namespace ColorSwitchGame.Types{
	//this class will hold the items to spawn and the chance
	//to spawn each one
	
	[System.Serializable]
	public class Spawn {
		//the transform to spawn
		public Transform				spawnObject;
		//the chance that this item has to spawn
		//the default value is 1
		public int						spawnChance = 1;	
	}
}
