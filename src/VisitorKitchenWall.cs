/*
 * Adds one kitchen wall prefab under Parent from Custom/Kitchen/Wall/Wall_ plus the static variant
 * (Wall_1 by default); a repeated Create is skipped until Destroy runs.
 */
using UnityEngine;

public class VisitorKitchenWall : MonoBehaviour
{
    public GameObject Parent;
    private GameObject Prefab;
    public static int random = 1;
    public int[] levelRequired;
    public void Create()
    {
        if (Prefab == null)
        {
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Wall/Wall_" + random) as GameObject);
        }
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Prefab = null;
    }
}
