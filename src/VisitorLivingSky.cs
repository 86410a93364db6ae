/*
 * Adds the sky prefab Sky_ plus the static variant under Parent, at most once until Destroy clears
 * the held instance.
 */
using UnityEngine;

public class VisitorLivingSky : MonoBehaviour
{
    public GameObject Parent;
    private GameObject Prefab;
    public static int random = 1;
    public int[] levelRequired;
    public void Create()
    {
        if (Prefab == null)
        {
            Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Sky/Sky_" + random) as GameObject);
        }
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Prefab = null;
    }
}
