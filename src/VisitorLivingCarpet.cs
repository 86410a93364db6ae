/*
 * Adds the living room carpet prefab Carpet_ plus the static variant under Parent; the held
 * instance blocks a second Create until Destroy nulls it.
 */
using UnityEngine;

public class VisitorLivingCarpet : MonoBehaviour
{
    public GameObject Parent;
    private GameObject Prefab;
    public static int random = 1;
    public int[] levelRequired;
    public void Create()
    {
        if (Prefab == null)
        {
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Carpet/Carpet_" + random) as GameObject);
        }
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Prefab = null;
    }
}
