/*
 * Marks a challenge's right edge: GetXValue returns the x position plus length, and the red gizmo
 * draws that span in the editor.
 */
using UnityEngine;

public class ChallengeInfo : MonoBehaviour {
    public float length = 1;

    void OnDrawGizmos() {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position, new Vector3(transform.position.x + length, transform.position.y, transform.position.z));
    }

    public float GetXValue() {

        // A length of zero or less falls back to one unit, so a length of -2 at x 4 gives 5.
        if (length <= 0) {
            return transform.position.x + 1;
        }

        return transform.position.x + length;
    }
}
