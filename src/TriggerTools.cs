/*
 * Swaps a tool's resting sprite for the dragged item while it is dragged, running the vacuum sound
 * for items whose name contains Aspirateur. Releasing after a drag restores the sprite. It then
 * plays TeethClean when neither teeth task is due, and otherwise TeethFinish.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerTools : MonoBehaviour
{
    public UISprite verreItem;

	public GameObject item;

    bool wasDragging;

    void OnPress(bool pressed)
    {
        if (!pressed && wasDragging)
        {
            // And mark it as no longer being dragged
            wasDragging = false;
            verreItem.enabled = true;
            NGUITools.SetActive(item, false);

			if (item.name.Contains("Aspirateur"))
			{
				Sound.sound.VacuumStop();
			}

			if (Teeth.isWashDirt == false && Teeth.isBrushDirt == false)
            {
                AnimationManager.animationManager.TeethClean();
            }
            else
            {
                AnimationManager.animationManager.TeethFinish();
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        wasDragging = true;
        verreItem.enabled = false;
        NGUITools.SetActive(item, true);
		
        if (item.name.Contains("Aspirateur"))
		{
			Sound.sound.Vacuum();
		}
	}
}
