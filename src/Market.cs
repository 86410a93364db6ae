/*
 * Drives a carousel of shop counters. Next and Previous hide every counter in market and step the
 * shared static index marketOrder, wrapping at both ends. They then show or hide the lock overlay
 * by comparing the level parsed from Loader.levelCurrentLabel with marketLevelRequired, call
 * InitMarket, and activate the chosen counter. InitMarket hands off to the matching counter
 * script, whose Init reads the warning objects that Awake publishes as statics, so Awake must run
 * before any counter's Init. Counters 2 to 6 also show a one-time unlock notice remembered in
 * PlayerPrefs.
 */
using UnityEngine;

public class Market : MonoBehaviour
{
    public GameObject noCoin1GO;
    public GameObject noCoin2GO;
    public GameObject noCoin3GO;
    /// <summary>
    /// Static copies of the inspector fields above, read directly by every counter script; with
    /// more than one Market in the scene, the last Awake to run decides what they point at.
    /// </summary>
    public static GameObject noCoin1;
    public static GameObject noCoin2;
    public static GameObject noCoin3;

    public GameObject noDiamonds1GO;
    public GameObject noDiamonds2GO;
    public GameObject noDiamonds3GO;
    public static GameObject noDiamonds1;
    public static GameObject noDiamonds2;
    public static GameObject noDiamonds3;

    public GameObject[] market;
    /// <summary>
    /// Index into market of the counter on show; being static, it starts at 0 and is shared by
    /// every Market instance.
    /// </summary>
    public static int marketOrder;

    public int[] marketLevelRequiredGO;
    /// <summary>
    /// Required level per counter, indexed by marketOrder; it needs at least as many entries as
    /// market, and InitMarket also reads indices 2 to 6 directly.
    /// </summary>
    public static int[] marketLevelRequired;

    public GameObject[] lockMenu;
    public UILabel lockMenuLevelRequired;

    public GameObject newMarketUnlock;

    [Header("Market Script")]
    public MarketFruit marketFruit;
    public MarketVegetable marketVegetable;
    public MarketDrink marketDrink;
    public MarketCandy marketCandy;
    public MarketDessert marketDessert;
    public MarketFastFood marketFastFood;
    public MarketSpecial marketSpecial;
    public MarketPotion marketPotion;

    void Awake()
    {
        // Finding NO Coin GameObject
        noCoin1 = noCoin1GO;
        noCoin2 = noCoin2GO;
        noCoin3 = noCoin3GO;

        // Finding NO Diamonds GameObject
        noDiamonds1 = noDiamonds1GO;
        noDiamonds2 = noDiamonds2GO;
        noDiamonds3 = noDiamonds3GO;

        // Finding required level on each market
        marketLevelRequired = marketLevelRequiredGO;
    }

    /// <summary>
    /// Refreshes only the current counter's warnings and notice; the lock overlay and which counter
    /// is active are left as they are.
    /// </summary>
    public void Init()
    {
        InitMarket();
    }

    public void Next()
    {
        // Every counter is hidden first so that only the chosen one is active at the end.
        for (int i = 0; i < market.Length; i++)
        {
            if (market[i].activeSelf)
            {
                NGUITools.SetActive(market[i], false);
            }
        }

        // With 8 counters, 7 becomes 8, which is not below Length, so it wraps to 0; the clamp
        // also pulls any larger value down to Length, which then wraps the same way.
        marketOrder = Mathf.Clamp((marketOrder + 1), -1, market.Length);
        if (marketOrder >= market.Length)
        {
            marketOrder = 0;
        }


        // Check if ok for unlock
        if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder])
        {
            // int.Parse above throws a FormatException if the level label is not a plain integer,
            // and then every counter stays hidden.
            for (int l = 0; l < lockMenu.Length; l++)
            {
                NGUITools.SetActive(lockMenu[l], false);
            }
        }
        else
        {
            for (int l = 0; l < lockMenu.Length; l++)
            {
                NGUITools.SetActive(lockMenu[l], true);
            }

            // The required level is written only when locked, e.g. 12 when
            // marketLevelRequired[marketOrder] is 12.
            lockMenuLevelRequired.text = marketLevelRequired[marketOrder].ToString();
        }

        // The counter's Init runs before it is switched on, so its coin or diamond warnings are
        // already set when it appears.
        InitMarket();
        NGUITools.SetActive(market[marketOrder], true);
    }

    public void Previous()
    {
        for (int i = 0; i < market.Length; i++)
        {
            if (market[i].activeSelf)
            {
                NGUITools.SetActive(market[i], false);
            }
        }

        // From 0 the value becomes -1, which the clamp keeps, and it is replaced by Length - 1,
        // e.g. 7 with 8 counters.
        marketOrder = Mathf.Clamp((marketOrder - 1), -1, market.Length);
        if (marketOrder < 0)
        {
            marketOrder = market.Length - 1;
        }


        // Check if ok for unlock
        if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder])
        {
            for (int l = 0; l < lockMenu.Length; l++)
            {
                NGUITools.SetActive(lockMenu[l], false);
            }
        }
        else
        {
            for (int l = 0; l < lockMenu.Length; l++)
            {
                NGUITools.SetActive(lockMenu[l], true);
            }

            lockMenuLevelRequired.text = marketLevelRequired[marketOrder].ToString();
        }

        InitMarket();
        NGUITools.SetActive(market[marketOrder], true);
    }

    void InitMarket()
    {
        // A marketOrder outside 0 to 7 matches no case, so no counter is refreshed and the notice
        // keeps its previous state.
        switch (marketOrder)
        {
            // Fruit
            case 0:
                marketFruit.Init();
                NGUITools.SetActive(newMarketUnlock, false);
                break;

            // Vege
            case 1:
                marketVegetable.Init();
                NGUITools.SetActive(newMarketUnlock, false);
                break;

            // Drink
            case 2:
                marketDrink.Init();

                // The notice shows only on the first visit after the level reaches the
                // requirement: PlayerPrefs.GetInt returns 0 for a missing key, and storing 1 sends
                // every later visit to the else branch. Cases 3 to 6 repeat this with their own
                // key and index.
                if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[2] && PlayerPrefs.GetInt("Market2_Notifs") == 0)
                {
                    NGUITools.SetActive(newMarketUnlock, true);
                    PlayerPrefs.SetInt("Market2_Notifs", 1);
                }
                else
                {
                    NGUITools.SetActive(newMarketUnlock, false);
                }

                break;

            // Candy
            case 3:
                marketCandy.Init();

                if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[3] && PlayerPrefs.GetInt("Market3_Notifs") == 0)
                {
                    NGUITools.SetActive(newMarketUnlock, true);
                    PlayerPrefs.SetInt("Market3_Notifs", 1);
                }
                else
                {
                    NGUITools.SetActive(newMarketUnlock, false);
                }

                break;

            // Dessert
            case 4:
                marketDessert.Init();

                if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[4] && PlayerPrefs.GetInt("Market4_Notifs") == 0)
                {
                    NGUITools.SetActive(newMarketUnlock, true);
                    PlayerPrefs.SetInt("Market4_Notifs", 1);
                }
                else
                {
                    NGUITools.SetActive(newMarketUnlock, false);
                }

                break;

            // Fast Food
            case 5:
                marketFastFood.Init();

                if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[5] && PlayerPrefs.GetInt("Market5_Notifs") == 0)
                {
                    NGUITools.SetActive(newMarketUnlock, true);
                    PlayerPrefs.SetInt("Market5_Notifs", 1);
                }
                else
                {
                    NGUITools.SetActive(newMarketUnlock, false);
                }

                break;

            // Special Repas
            case 6:
                marketSpecial.Init();

                if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[6] && PlayerPrefs.GetInt("Market6_Notifs") == 0)
                {
                    NGUITools.SetActive(newMarketUnlock, true);
                    PlayerPrefs.SetInt("Market6_Notifs", 1);
                }
                else
                {
                    NGUITools.SetActive(newMarketUnlock, false);
                }

                break;

            // Potion
            case 7:
                // Potion and the first two counters never show the unlock notice and hide one left
                // from another counter.
                marketPotion.Init();
                NGUITools.SetActive(newMarketUnlock, false);
                break;
        }
    }
}
