/*
 * A drop target that strips the clone suffix from the dropped food's name and has Food eat it.
 */
using UnityEngine;

public class TriggerEat : MonoBehaviour {

	public Food food;

	void OnDrop(GameObject GO)
	{
		food.foodName = GO.name.Replace("(Clone)", string.Empty);
		food.Eat ();

		
	}
}
