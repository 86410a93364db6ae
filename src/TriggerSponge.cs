/*
 * Drives the tutorial sponge arrow from sponge drags: a drag hides it, and a release after a drag
 * shows it again only when neither the room arrow nor the shower arrow is active.
 */
using UnityEngine;

public class TriggerSponge : MonoBehaviour 
{
	private bool wasDragging;
	public DirtManager dirt;
	void OnPress(bool pressed) 
	{
		if (!pressed) 
		{
			if (wasDragging) 
			{
				
				wasDragging = false;

				if(TutoManager.isTutoEnable == true)
				{
					if(TutoManager.tuto.arrowRoom.activeSelf == false)
					{
						if(TutoManager.tuto.arrowShower.activeSelf == false)
						{
							NGUITools.SetActive(TutoManager.tuto.arrowSponge, true);
						}
						else
						{
							NGUITools.SetActive(TutoManager.tuto.arrowSponge, false);
						}
					}
					else
					{
						NGUITools.SetActive(TutoManager.tuto.arrowSponge, false);
					}
				}

			}
			
			
		}
	}
	
	void OnDrag(Vector2 delta) 
	{
		wasDragging = true;

		// Every branch hides the sponge arrow while dragging, whichever other arrow is showing.
		if(TutoManager.isTutoEnable == true)
		{
			if(TutoManager.tuto.arrowRoom.activeSelf == false)
			{
				if(TutoManager.tuto.arrowShower.activeSelf == false)
				{
					NGUITools.SetActive(TutoManager.tuto.arrowSponge, false);
				}
				else
				{
					NGUITools.SetActive(TutoManager.tuto.arrowSponge, false);
				}
			}
			else
			{
				NGUITools.SetActive(TutoManager.tuto.arrowSponge, false);
			}
		}

}
}
