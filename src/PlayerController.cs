using UnityEngine;

public class PlayerController : MonoBehaviour {
    /// <summary>
    /// Where the player stands; the next stand slides to this x.
    /// </summary>
    public static Vector3 originalPos;
    private void Awake() {
        originalPos = transform.position;
    }
}
