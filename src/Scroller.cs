/*
 * Runs an endless track of challenges. Once Begin is called, Update spawns random challenge
 * prefabs as children at the spawn point and moves every child left at scrollSpeed. A child is
 * destroyed when its right edge passes x = -5. A new challenge is spawned whenever the newest
 * one's right edge moves left of the spawn point, so pieces follow each other.
 */
using UnityEngine;

public class Scroller : MonoBehaviour {
    /// <summary>
    /// The speed is static, so all scrollers share it; 1.4 moves each child 1.4 world units per
    /// second.
    /// </summary>
    public static float scrollSpeed = 1.4f;
    public Transform spawnPoint;
    /// <summary>
    /// Cached in Start, so spawning uses the spawn point's position at that time.
    /// </summary>
    private Vector3 spawnPostion;
    public GameObject[] challenges;
    /// <summary>
    /// The newest spawned challenge; its edge decides when the next one is spawned.
    /// </summary>
    private ChallengeInfo lastInfo;
    private Transform currentChild;
    private GameObject initChallenge;
    private bool isStarted;

    private void Start() {

        if (spawnPoint) {
            spawnPostion = spawnPoint.position;
        }
    }

    public void Begin() {
        isStarted = true;
    }

    private void Update() {

        if (isStarted) {

            int random = Random.Range(0, challenges.Length);

            // This is true only when there are no children, which covers the first piece and the
            // first frame after Continue clears the scroller.
            if (challenges.Length > 0 && transform.childCount <= 0) {

                if (challenges[random]) {

                    initChallenge = Instantiate(challenges[random], spawnPostion, Quaternion.identity);
                    initChallenge.transform.parent = transform;
                    lastInfo = initChallenge.GetComponent<ChallengeInfo>();
                }
            }

            for (int i = 0; i < transform.childCount; i++) {

                currentChild = transform.GetChild(i);
                currentChild.position -= Vector3.right * scrollSpeed * Time.deltaTime;

                // Example: with spawn x 10 and length 3, a piece spawned at 10 has its edge at 13,
                // so the next one spawns once that piece has moved more than 3 units left.
                if (lastInfo.GetXValue() < spawnPostion.x) {
                    initChallenge = Instantiate(challenges[random], spawnPostion, Quaternion.identity);
                    initChallenge.transform.parent = transform;
                    lastInfo = initChallenge.GetComponent<ChallengeInfo>();
                }
                if (currentChild.GetComponent<ChallengeInfo>().GetXValue() < -5) {
                    Destroy(currentChild.gameObject);
                    // Destroy takes effect at frame end, and the break ends the loop, so the
                    // children after this one do not move in this frame.
                    break;
                }
            }
        }
    }

    private void OnDrawGizmos() {
        if (spawnPoint) {
            Gizmos.DrawWireSphere(spawnPoint.position, 0.1f);
        }
    }
}
