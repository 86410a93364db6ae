using UnityEngine;

/// <summary>
/// Sits on the wheel's pointer and records which prize segment it last touched, so the reward is
/// read from the final overlap.
/// </summary>
public class TriggerWheel : MonoBehaviour {

	void OnTriggerEnter (Collider other) //Unity message. OnTriggerEnter activates on any touch with a trigger collider
	{
		Wheel.rewardName = other.name; //The arrow touched the object. The reward is determined by the object's name.
	}
}
