/*
 * Puts the skin texture numbered by the static index on the skin renderer's first material; cloth
 * takes the second.
 */
using UnityEngine;

public class VisitorDressingSkin : MonoBehaviour 
{
	public int[] levelRequired;
	public static int randomCharacter = 0;
	
	public void Create() 
	{
		VisitorCharacterManager.characterManager.skin.materials[0].mainTexture = Resources.Load("Character/Skin/Skin" + randomCharacter, typeof(Texture2D)) as Texture2D;
	}
}
