/*
 * A button hook that opens the tutorial's birth gift.
 */
using UnityEngine;

public class IntroManager : MonoBehaviour
{
	
  public void  Open (){
		TutoManager.tuto.OpenGiftBirth ();
	}
}
