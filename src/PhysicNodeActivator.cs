/*
 * Keeps a 2D node a trigger until it leaves the ceiling object, then registers it with
 * CeilAndFloorControls, and applies impulse forces when asked.
 */
using UnityEngine;
public class PhysicNodeActivator : MonoBehaviour
{
	public Collider2D mCollider2D;
	public Rigidbody2D mRigidBody2D;

	private void Awake()
	{
		// Starting as a trigger lets the node pass the ceiling before it collides with anything.
		mCollider2D.isTrigger = true;
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject == CeilAndFloorControls.instance.ceilObject)
		{
			CeilAndFloorControls.instance.AddActivatedNode(this);
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject == CeilAndFloorControls.instance.ceilObject)
		{
			// Leaving the ceiling turns the collider solid, so it collides from then on.
			mCollider2D.isTrigger = false;
			CeilAndFloorControls.instance.AddActivatedNode(this);
		}
	}

	public void Blow(Vector3 force)
	{
		if (mRigidBody2D != null)
		{
			mRigidBody2D.AddForce(force, ForceMode2D.Impulse);
		}
	}
}
