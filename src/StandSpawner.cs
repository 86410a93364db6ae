/*
 * Keeps three platforms in order: current under the player, next as the target, and pending one
 * screen width further right. MoveStands starts each one's Stand tween, rotates the three
 * references and spawns a new pending stand, so Start must have filled all three first. Each
 * spawned stand gets a random x between the nearest and farthest markers and a random width
 * change. It also gets coins once the score is above zero.
 */
using UnityEngine;

public class StandSpawner : MonoBehaviour {
    public GameObject stand;
    public GameObject coins;
    public Transform neareast;
    public Transform farthest;
    public GameObject currentStand;
    public GameObject nextStand;
    public GameObject pendingStand;
    private float screenWidth;
    private void Start() {
        screenWidth = 2.0f * Camera.main.aspect * Camera.main.orthographicSize;
        // The first stand sits half a screen width left of x 0, at the nearest marker's height.
        float defaultMove = -screenWidth / 2;
        Vector3 originPos = new Vector3(defaultMove, stand.transform.position.y, stand.transform.position.z);
        currentStand = Instantiate(stand, originPos, Quaternion.identity);
        currentStand.transform.parent = transform;
        currentStand.transform.position = new Vector2(currentStand.transform.position.x, neareast.position.y);
        nextStand = SpawnStand(0);
        // Offsetting by screenWidth places pending one screen to the right; the MoveDistance tween
        // later shifts it back into the range next is spawned in.
        pendingStand = SpawnStand(screenWidth);
    }
    public GameObject SpawnStand(float distance) {
        // The float Random.Range includes both ends, so nearest 1, farthest 4 and distance 15 give
        // an x from 16 to 19.
        float moveX = Random.Range(neareast.position.x + distance, farthest.position.x + distance);
        Vector3 spawnPosition = new Vector3(moveX, neareast.position.y, neareast.position.z);
        GameObject standObject = Instantiate(stand, spawnPosition, Quaternion.identity);
        // Adds between -0.8 and 0.05 to the x scale, so a stand of scale 1 ends up 0.2 to 1.05
        // wide.
        standObject.transform.localScale += Random.Range(-0.8f, 0.05f) * Vector3.right;
        standObject.transform.parent = transform;
        if (LoaderGame.loaderGame.score > 0) {
            // Coins go 1.5 left of the stand at a fixed y of -1.5, and are parented so they move
            // and are destroyed with it.
            GameObject standCoins = Instantiate(coins, new Vector3(moveX - 1.5f, -1.5f, neareast.position.z), Quaternion.identity);
            standCoins.transform.parent = standObject.transform;
        }
        return standObject;
    }
    public void MoveStands() {
        NinjaSound.sound.Platform();
        currentStand.GetComponent<Stand>().MoveToDestroy();
        nextStand.GetComponent<Stand>().MoveToStart();
        pendingStand.GetComponent<Stand>().MoveDistance(screenWidth);
        // The references are rotated only after the tweens have started on the stands they pointed
        // to.
        currentStand = nextStand;
        nextStand = pendingStand;
        pendingStand = SpawnStand(screenWidth);
    }
}
