/*
 * Rolls a random level on wake-up and shows it, and maps that level to a random boost shown with
 * one decimal.
 */
using UnityEngine;

public class VisitorLevelManager : MonoBehaviour {

    public static int currentLevel;

    public UILabel levelLabel;

    public static float boost;
    public UILabel boostLabelGO;
    public static UILabel boostLabel;

    void Awake()
    {
        boostLabel = boostLabelGO;
        
        // Each branch rolls a fresh number, so the chances halve: 50% for levels 1-24, 25% for
        // 25-49, 12.5% for 50-74, 6.25% for 75-99 and 6.25% for 1-9, with integer upper bounds
        // excluded.
        if (Random.Range(0,100) < 50)
        {
            currentLevel = Random.Range(1, 25);
        }

        else if (Random.Range(0,100) < 50)
        {
            currentLevel = Random.Range(25, 50);
        }

        else if (Random.Range(0, 100) < 50)
        {
            currentLevel = Random.Range(50, 75);
        }

        else if (Random.Range(0,100) < 50)
        {
            currentLevel = Random.Range(75, 100);
        }

        else
        {
            currentLevel = Random.Range(1, 10);
        }
        

        levelLabel.text = currentLevel.ToString();
    }

    /// <summary>
    /// The boost range grows with the level, so level 15 draws from 2 to 5 and level 60 or more
    /// from 20 to 60; boostLabel must already be set by Awake, and a boost of 3.27 shows as "+3.3".
    /// </summary>
    public static void GetBoostValue ()
    {
        if (currentLevel < 5)
        {
            boost = Random.Range(0f, 1f);
        }

        else if (currentLevel < 10)
        {
            boost = Random.Range(0.5f, 2f);
        }

        else if (currentLevel < 20)
        {
            boost = Random.Range(2f, 5f);
        }

        else if (currentLevel < 30)
        {
            boost = Random.Range(5f, 10f);
        }

        else if (currentLevel <40)
        {
            boost = Random.Range(10f, 20f);
        }

        else if (currentLevel < 50)
        {
            boost = Random.Range(20f, 30f);
        }

        else if (currentLevel< 60)
        {
            boost = Random.Range(20f, 40f);
        }

        else
        {
            boost = Random.Range(20f, 60f);
        }


        boostLabel.text = "+" + boost.ToString("F1");
    }
}
