/*
 * A platform the player stands on, moved by 0.5-second DOTween tweens to the player's start x, off
 * the left of the screen, or one screen width further left. It destroys itself when it finishes
 * past the left edge.
 */
using DG.Tweening;
using UnityEngine;

public class Stand : MonoBehaviour {
    private float screenWidth;
    public BoxCollider2D standCollider;
    private void Start() {
        // The visible width of the orthographic camera, so an aspect of 1.5 and a size of 5 give
        // 15 units.
        screenWidth = 2.0f * Camera.main.aspect * Camera.main.orthographicSize;
    }
    public void Reset() {
        // Places the stand one screen width left, pulled back by its own collider width.
        float moveX = -screenWidth + standCollider.bounds.size.x;
        transform.position = new Vector3(moveX, transform.position.y, transform.position.z);
    }
    public void MoveToStart() {
        transform.DOMoveX(PlayerController.originalPos.x, 0.5f, false);
    }
    public void MoveToDestroy() {
        // Destroyed when the tween reaches one screen width left.
        transform.DOMoveX(-screenWidth, 0.5f, false).OnComplete(OnDestroy);
    }
    public void MoveDistance(float distance) {
        // Moves one screen width left of its current x, and clears OnClick.isRelease at once
        // rather than when the tween ends.
        transform.DOMoveX(transform.position.x - screenWidth, 0.5f, false).OnComplete(CheckDestroy);
        OnClick.isRelease = false;
    }
    private void OnDestroy() {
        Destroy(gameObject);
    }
    private void CheckDestroy() { 
        // Only a stand that ended past the left edge is removed; one still on screen stays.
        if (transform.position.x < -screenWidth) {
            Destroy(gameObject);
        }
    }
}
