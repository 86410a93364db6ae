/*
 * Adds one kitchen table prefab under Parent, loaded from Resources using the shared static
 * variant number; Create does nothing until Destroy clears the held instance.
 */
using UnityEngine;

public class VisitorKitchenTable : MonoBehaviour
{
    public GameObject Parent;
    private GameObject Prefab;
    public static int random = 1;
    public int[] levelRequired;
    public void Create()
    {
        if (Prefab == null)
        {
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Table/Table_" + random) as GameObject);
        }
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Prefab = null;
    }
}
