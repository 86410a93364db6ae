/*
 * Adds the left living room piece for the shared static variant under Parent; Create is skipped
 * while an instance is held.
 */
using UnityEngine;

public class VisitorLivingLeft : MonoBehaviour
{
    public GameObject Parent;
    private GameObject Prefab;
    public static int random = 1;
    public int[] levelRequired;
    public void Create()
    {
        if (Prefab == null)
        {
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Left/Left_" + random) as GameObject);
        }
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Prefab = null;
    }
}
