using UnityEngine;

/// <summary>
/// The stick's pivot. StickController sets it upright before the stick grows.
/// </summary>
public class Rotator : MonoBehaviour {
    /// <summary>
    /// Tips the stick over to the right, so it lies flat towards the next stand.
    /// </summary>
    public void Rotate() {
        transform.eulerAngles = new Vector3(0, 0, -90);
    }
}
