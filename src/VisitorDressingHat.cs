/*
 * Instantiates the hat prefab numbered by the static index as a child of the assigned parent
 * object.
 */
using UnityEngine;

public class VisitorDressingHat : MonoBehaviour 
{
	public GameObject parent;

	public int[] levelRequired;
	public static int randomCharacter = 0;

	public void Create() 
	{
		NGUITools.AddChild(parent, Resources.Load("Character/Hat/Hat" + randomCharacter) as GameObject);
	}
}
