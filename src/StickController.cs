/*
 * Grows a stick upward while isScaling is set. ToScale zeroes its height and the rotator's angle,
 * and Update then adds 0.6 to the y scale each second. StopScale ends growth, clears
 * NinjaGameManager.isGrowable and calls the rotator's Rotate.
 */
using UnityEngine;
public class StickController : MonoBehaviour {
    public Rotator rotator;
    public bool isScaling;
    public BoxCollider2D stickCollider;
    private float length;
    private void Start() {
        isScaling = false;
        // The collider height at scale 1, used to keep the stick's base in place as it grows.
        length = stickCollider.size.y;
        Reset();
    }
    private void Update() {
        if (isScaling) {
            Scale();
        }
    }
    public void Reset() {
        transform.localScale = new Vector3(transform.localScale.x, 0, 1);
    }
    public void ToScale() {
        isScaling = true;
        rotator.transform.eulerAngles = Vector3.zero;
        Reset();
    }
    public void StopScale() {
        isScaling = false;
        NinjaGameManager.isGrowable = false;
        rotator.Rotate();
    }
    private void Scale() {
        NinjaSound.sound.StickGrow();
        transform.localScale += Vector3.up * (0.6f * Time.deltaTime);
        // The centre sits at half the scaled length, so at y scale 2 with length 1 it is at y 1
        // and the base stays at 0.
        transform.localPosition = Vector3.up * length / 2 * transform.localScale.y;
    }
}
