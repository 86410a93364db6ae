/*
 * Instantiates the glasses prefab numbered by the static index as a child of the assigned parent
 * object.
 */
using UnityEngine;

public class VisitorDressingGlasses : MonoBehaviour 
{
	public GameObject parent;

	public int[] levelRequired;
	public static int randomCharacter = 0;

	public void Create() 
	{
		NGUITools.AddChild(parent, Resources.Load("Character/Glass/Glass" + randomCharacter) as GameObject);
	}
}
