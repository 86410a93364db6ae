/*
 * Holds one matched group as an element id and its nodes, can kill every node in the group, and
 * reports the longest move duration among them.
 */
using System.Collections.Generic;
using UnityEngine;
public class MatchNode
{
	public int element
	{
		get;
		protected set;
	}

	public int quantity
	{
		get;
		protected set;
	}

	public List<Node> matches
	{
		get;
		protected set;
	}

	public MatchNode(int element, List<Node> matches)
	{
		this.element = element;
		this.matches = matches;
		// Quantity is fixed here; Kill's Clear later empties matches but leaves quantity at the
		// original count.
		this.quantity = matches.Count;
	}

	public void Kill()
	{
		foreach (Node node in this.matches)
		{
			node.Kill();
		}
		this.matches.Clear();
	}

	public float GetMaxMoveDuration()
	{
		// Starts at zero, so an empty group returns 0.
		float num = 0f;
		for (int i = 0; i < this.matches.Count; i++)
		{
			Node node = this.matches[i];
			if (node.moveDuration > num)
			{
				num = node.moveDuration;
			}
		}
		return num;
	}
}
