/*
 * Applies the cloth texture picked by the static index to the second material of the visitor's
 * skin renderer.
 */
using UnityEngine;

public class VisitorDressingCloth : MonoBehaviour 
{
	public int[] levelRequired;
	public static int randomCharacter = 0;
	
	public void Create() 
	{
		// Zero selects the Null texture instead of Cloth0.
		if(randomCharacter != 0)
		{
			VisitorCharacterManager.characterManager.skin.materials[1].mainTexture = Resources.Load("Character/Cloth/Cloth" + randomCharacter, typeof(Texture2D)) as Texture2D;
		}
		else
		{
			VisitorCharacterManager.characterManager.skin.materials[1].mainTexture = Resources.Load("Character/Null", typeof(Texture2D)) as Texture2D;	
		}
	}
}
