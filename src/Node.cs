using UnityEngine;

/// <summary>
/// A candy of the candy game. MatchNode kills the nodes of a matched group.
/// </summary>
public class Node : MonoBehaviour
{
	// Seconds this node's current move lasts; MatchNode waits for the longest one.
	public float moveDuration;

	public void Kill()
	{
		CandySound.sound.Explosion();
		Destroy(gameObject);
	}
}
