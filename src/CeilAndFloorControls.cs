using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the ceiling of the candy game and the nodes that have come down through it.
/// </summary>
public class CeilAndFloorControls : MonoBehaviour
{
	public static CeilAndFloorControls instance;
	public GameObject ceilObject;
	public List<PhysicNodeActivator> activatedNodes = new List<PhysicNodeActivator>();

	private void Awake()
	{
		instance = this;
	}

	public void AddActivatedNode(PhysicNodeActivator node)
	{
		if (!activatedNodes.Contains(node))
		{
			activatedNodes.Add(node);
		}
	}
}
