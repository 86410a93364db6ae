/*
 * Instantiates the kitchen window variant named by the shared static random under Parent, and
 * keeps the instance so Create acts once until Destroy clears it.
 */
using UnityEngine;

public class VisitorKitchenWindow : MonoBehaviour
{
    public GameObject Parent;
    private GameObject Prefab;
    public static int random = 1;
    public int[] levelRequired;
    public void Create()
    {
        if (Prefab == null)
        {
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Window/Window_" + random) as GameObject);
        }
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Prefab = null;
    }
}
