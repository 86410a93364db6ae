/*
 * Drives feedback while food is dragged. Dragging shows the food container, hides the tutorial
 * food arrow and disables the animation collider. Releasing after a drag reverses these steps and
 * ends the excited animation.
 */
using UnityEngine;



public class DragEat : MonoBehaviour
{
		
	private bool wasDragging;

  /// <summary>
  /// A release with no drag before it, such as a plain tap, changes nothing.
  /// </summary>
  void  OnPress ( bool pressed ){
		if (!pressed && wasDragging)
		{
			AnimationManager.animationManager.foodContainer.enabled = false;
			AnimationManager.animationManager.ExcitingEnd();
			AnimationManager.animationManager.EnableAnimationCollider();
			wasDragging = false;
			if(TutoManager.isTutoEnable)
			{
				NGUITools.SetActive(TutoManager.tuto.arrowFood, true);
			}
			
		}


		
		
	}
	
  void  OnDrag ( Vector2 delta  ){
		AnimationManager.animationManager.foodContainer.enabled = true;
		if(BarManager.foodNow < 1)
		{
			AnimationManager.animationManager.Exciting();
		}
		AnimationManager.animationManager.DisableAnimationCollider();
		wasDragging = true;
		if(TutoManager.isTutoEnable)
		{
			NGUITools.SetActive(TutoManager.tuto.arrowFood, false);
		}
	}
}
