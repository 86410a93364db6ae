/*
 * Drives the player ball. Start begins a scoring tick once per second, and Play gives an upward
 * jump that is limited per landing. Trigger contacts play sounds, count coins or end the run. An
 * obstacle hit freezes the body, hides the graphic, disables the collider and stops scoring, and
 * Continue reverses each of those and clears the challenges spawned under the scroller.
 */
using UnityEngine;

public class BallController : MonoBehaviour {
    
	public Rigidbody2D myRigidbody2D;
	/// <summary>
	/// Jumps used since the last collision; OnCollisionEnter2D sets it back to zero.
	/// </summary>
	private int jumpCounter;
	public int timesCanJump = 3;
	public float jump = 1.5f;
	public float time = 1;
	public Transform ballGraphic;
	public Transform scroller;
	public GameObject burst;
	private bool started;
	private bool over;
	public Collider2D myCollider;
	public GameController myGameController;

	//music
	private AudioSource myAudioPlayer;

	public void Start() {
		started = true;
		InvokeRepeating("Score", 0f, 1f);
	}

	private void Update() {
		if (!started || over) {
			return;
		}
	}

	private void Score() {
		LoaderGame.loaderGame.Score();
	}
	public void Play() {
		// With timesCanJump at 3, the ball can jump three times before landing, and a fourth press
		// does nothing until the next collision.
		if (myRigidbody2D && jumpCounter < timesCanJump) {
			// Velocity is replaced rather than added to, so each jump gives the same upward speed
			// however fast the ball is falling.
			myRigidbody2D.velocity = Vector2.up * jump;
			jumpCounter++;
			RunnerSound.sound.Jump();
		}
	}

	private void OnCollisionEnter2D() {
		jumpCounter = 0;
	}

	public void Continue() {
		myRigidbody2D.velocity = Vector2.zero;
		myRigidbody2D.gravityScale = 1;
		over = false;
		NGUITools.SetActive(ballGraphic.gameObject, true);
		myCollider.enabled = true;
		// Clearing every challenge lets the scroller spawn a fresh first piece when play resumes.
		NGUITools.DestroyChildren(scroller);
		InvokeRepeating("Score", 0f, 1f);
	}

	//detect when the ball(player) collide with objects
	private void OnTriggerEnter2D(Collider2D other) {

		if (other.name == "Platform") {
			RunnerSound.sound.Impact();
		}

		//coins
		if (other.name == "Sprite - Coins") {
			RunnerSound.sound.Coins();
			LoaderGame.loaderGame.Coins();
			ActiveAnimation.Play(other.GetComponent<Animation>(), AnimationOrTween.Direction.Forward);

		} else if (other.name == "Sprite - Obstacle") {
			RunnerSound.sound.Explosion();
			LoaderGame.loaderGame.ContinueMenu();
			over = true;
			myRigidbody2D.velocity = Vector2.zero;
			// Zero gravity together with zero velocity holds the ball still while the continue
			// menu is shown.
			myRigidbody2D.gravityScale = 0;
			if (ballGraphic) {
				NGUITools.SetActive(ballGraphic.gameObject, false);
			}
			if (myCollider) {
				myCollider.enabled = false;
				// Stops the repeating Score call that Start or Continue set up.
				CancelInvoke();
			}

		}

	}
}
