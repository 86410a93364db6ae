/*
 * On start, adds a copy of the assigned item as a child.
 */
using UnityEngine;

namespace ColorSwitchGame
{
	public class CSGItemSpawner : MonoBehaviour {
		public Transform		itemToSpawn;
		
		void Start ()
		{
			
			if(itemToSpawn)
			{
				NGUITools.AddChild(gameObject,itemToSpawn.gameObject);
			}
		}
	}
}
