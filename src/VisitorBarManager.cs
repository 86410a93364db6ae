/*
 * Holds the four need values (joy, food, life, energy) as statics read by other classes. Awake
 * seeds them from inspector values, Init replaces them with one of four random profiles, and
 * InitCharacter mirrors them to NGUI fill bars and percent labels. Init also rolls whether the
 * visitor starts asleep.
 */
using UnityEngine;

public class VisitorBarManager : MonoBehaviour
{

    /// <summary>
    /// Each inspector field is copied into its matching static in Awake, and from then on other
    /// code reads only the statics.
    /// </summary>
    public float joyNowGO;
    public static float joyNow = 0;

    public float foodNowGO;
    public static float foodNow;

    public float lifeNowGO;
    public static float lifeNow;

    public float energyNowGO;
    public static float energyNow;

    public static bool isSleeping;

    public UISprite joyGo;
    public UISprite foodGo;
    public UISprite lifeGo;
    public UISprite energyGo;

    public static UISprite joy;
    public static UISprite food;
    public static UISprite life;
    public static UISprite energy;

    public UILabel joyLabelGo;
    public UILabel foodLabelGo;
    public UILabel lifeLabelGo;
    public UILabel energyLabelGo;

    public static UILabel joyLabel;
    public static UILabel foodLabel;
    public static UILabel lifeLabel;
    public static UILabel energyLabel;

    /// <summary>
    /// Must run before Init or InitCharacter, which both use the static sprites and labels.
    /// </summary>
    void Awake ()
    {
        joy = joyGo;
        food = foodGo;
        life = lifeGo;
        energy = energyGo;

        joyLabel = joyLabelGo;
        foodLabel = foodLabelGo;
        lifeLabel = lifeLabelGo;
        energyLabel = energyLabelGo;

        joyNow = joyNowGO;
        foodNow = foodNowGO;
        energyNow = energyNowGO;
        lifeNow = lifeNowGO;
    }

	public void Init ()
    {
        // Random.Range(0,4) yields 0 to 3, giving four equally likely profiles: high, full range,
        // low and very high; food can reach 1.2 while the other values stop at 1.
        switch (Random.Range(0,4))
        {
            case 0:
                foodNow = Random.Range(0.5f, 1.2f);
                joyNow = Random.Range(0.5f, 1f);
                energyNow = Random.Range(0.5f, 1f);
                lifeNow = Random.Range(0.5f, 1f);
                break;

            case 1:
                foodNow = Random.Range(0f, 1.2f);
                joyNow = Random.Range(0f, 1f);
                energyNow = Random.Range(0f, 1f);
                lifeNow = Random.Range(0f, 1f);
                break;

            case 2:
                foodNow = Random.Range(0f, 0.5f);
                joyNow = Random.Range(0f, 0.5f);
                energyNow = Random.Range(0f, 0.5f);
                lifeNow = Random.Range(0f, 0.5f);
                break;

            case 3:
                foodNow = Random.Range(0.75f, 1.2f);
                joyNow = Random.Range(0.75f, 1f);
                energyNow = Random.Range(0.75f, 1f);
                lifeNow = Random.Range(0.75f, 1f);
                break;
        }

        InitCharacter();

        isSleeping = false;

        // Random.Range(0,10) yields 0 to 9, so the visitor starts asleep one time in ten.
        if (Random.Range (0, 10) == 1)
        {
            isSleeping = true;
        }
	}

    /// <summary>
    /// Each label shows the rounded fill as a percentage, so a fill of 0.456 shows "46 %".
    /// </summary>
    public void InitCharacter ()
    {
        food.fillAmount = foodNow;
        foodLabel.text = Mathf.Round(food.fillAmount * 100).ToString() + " %";

        life.fillAmount = lifeNow;
        lifeLabel.text = Mathf.Round(life.fillAmount * 100).ToString() + " %";

        energy.fillAmount = energyNow;
        energyLabel.text = Mathf.Round(energy.fillAmount * 100).ToString() + " %" ;

        joy.fillAmount = joyNow;
        joyLabel.text = Mathf.Round(joy.fillAmount * 100).ToString() + " %";
    }
}
