/*
 * Shows the lamp object while VisitorBarManager flags the visitor as asleep, and hides it
 * otherwise.
 */
using UnityEngine;

public class VisitorLamp : MonoBehaviour
{

    public GameObject lamp;

    public void LampOnOff ()
    {
        if (!VisitorBarManager.isSleeping)
        {
            NGUITools.SetActive(lamp, false);
        }

        else
        {
            NGUITools.SetActive(lamp, true);
        }
    }
}
