/*
 * Loads Custom/Living/Ground/Ground_ plus the shared variant (default 1) under Parent, and keeps
 * one instance until Destroy releases the reference.
 */
using UnityEngine;

public class VisitorLivingGround : MonoBehaviour
{
    public GameObject Parent;
    private GameObject Prefab;
    public static int random = 1;
    public int[] levelRequired;
    public void Create()
    {
        if (Prefab == null)
        {
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Ground/Ground_" + random) as GameObject);
        }
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Prefab = null;
    }
}
