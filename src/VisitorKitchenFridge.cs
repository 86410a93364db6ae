/*
 * Builds one kitchen fridge prefab, Fridge_ plus the static random index, under Parent. Create
 * skips while one exists, and Destroy clears it so it can be rebuilt.
 */
using UnityEngine;
using UnityEngine.UI;

public class VisitorKitchenFridge : MonoBehaviour
{
	public static int random = 1;
    public GameObject Parent;
    GameObject Prefab;
	public int[] levelRequired;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Fridge/Fridge_" + random) as GameObject);
		}
    }

	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		Prefab = null;
	}
}
