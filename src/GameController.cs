/*
 * Turns the scroller component on when the scene starts. The colour, sprite, speaker and animator
 * fields are not read here.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {
    public Color[] allBGColors;
    public SpriteRenderer[] allBGSprites;
    public Image[] allImageSprites;
    public Image speakerBTN;
    public Sprite speakerOn;
    public Sprite speakerOff;
    public Animator UI;
    public Scroller myScroller;

    private void Start() {

        // An enabled Scroller has its Update run by Unity each frame.
        if (myScroller) {
            myScroller.enabled = true;
        }
        StartTheGame();
    }

    public void StartTheGame() {

        myScroller.enabled = true;
    }
}
