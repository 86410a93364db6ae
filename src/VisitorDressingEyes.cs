/*
 * Loads the eyes texture numbered by the static index onto the first material of the visitor's
 * eyes renderer.
 */
using UnityEngine;

public class VisitorDressingEyes : MonoBehaviour 
{
	public int[] levelRequired;
	public static int randomCharacter = 0;
	
	public void Create() 
	{
		VisitorCharacterManager.characterManager.eyes.materials[0].mainTexture = Resources.Load("Character/Eyes/Eyes" + randomCharacter, typeof(Texture2D)) as Texture2D;
	}
}
