/*
 * Builds one bathroom ground prefab, Ground_ plus the static random index, under Parent. Create
 * skips while one exists, and Destroy clears it so it can be rebuilt.
 */
using UnityEngine;
using UnityEngine.UI;

public class VisitorBathroomGround : MonoBehaviour
{
	public static int random = 1;
    public GameObject Parent;
    GameObject Prefab;
	public int[] levelRequired;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Ground/Ground_" + random) as GameObject);
		}
    }

	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		Prefab = null;
	}
}
