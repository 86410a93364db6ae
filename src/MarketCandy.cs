/*
 * Candy counter. Init clears all six shared warning objects, then shows the coin warning for each
 * of the second and third price tiers that Loader.coins cannot cover. The two first-tier items
 * only record their name in IDManager.marketName. The other four hand their tier's price to
 * Loader, add one to the item's PlayerPrefs count and to the shared "buyer" count, then call Init
 * again.
 */
using UnityEngine;

public class MarketCandy : MonoBehaviour
{
    /// <summary>
    /// Only price2 and price3 are parsed here; int.Parse throws a FormatException if their text is
    /// not a plain integer.
    /// </summary>
    public UILabel price1;
    public UILabel price2;
    public UILabel price3;

    public void Init()
    {
        // Disable Err 
        NGUITools.SetActive(Market.noDiamonds1, false);
        // All six warnings are shared with the other counters, so any left on by a previous
        // counter are cleared before this one sets its own.
        NGUITools.SetActive(Market.noDiamonds2, false);
        NGUITools.SetActive(Market.noDiamonds3, false);
        NGUITools.SetActive(Market.noCoin1, false);
        NGUITools.SetActive(Market.noCoin2, false);
        NGUITools.SetActive(Market.noCoin3, false);

        // Check if ok for buy or not and display Err
        if (Loader.coins < int.Parse(price2.text))
        {
            NGUITools.SetActive(Market.noCoin2, true);
        }
        // Tiers are checked separately: with 30 coins and prices 20 and 50, only the third-tier
        // warning shows.
        if (Loader.coins < int.Parse(price3.text))
        {
            NGUITools.SetActive(Market.noCoin3, true);
        }
    }

    public void BuyChewingGum()
    {
        IDManager.marketName = "ChewingGum";
    }

    public void BuyBonbon()
    {
        IDManager.marketName = "Bonbon";
    }

    public void BuyOurson()
    {
        Loader.coinsSubstract = int.Parse(price2.text);
        Loader.CoinsImmediate();

        // PlayerPrefs.GetInt gives 0 for a key never set, so the first purchase stores 1.
        PlayerPrefs.SetInt("Ourson", PlayerPrefs.GetInt("Ourson") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        // Init re-checks the warnings against Loader.coins as it stands once CoinsImmediate
        // returns.
        Init();
    }

    public void BuyCaramel()
    {
        Loader.coinsSubstract = int.Parse(price2.text);
        Loader.CoinsImmediate();

        PlayerPrefs.SetInt("Caramel", PlayerPrefs.GetInt("Caramel") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuyBaton()
    {
        Loader.coinsSubstract = int.Parse(price3.text);
        Loader.CoinsImmediate();

        PlayerPrefs.SetInt("Baton", PlayerPrefs.GetInt("Baton") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuySucette()
    {
        Loader.coinsSubstract = int.Parse(price3.text);
        Loader.CoinsImmediate();

        PlayerPrefs.SetInt("Sucette", PlayerPrefs.GetInt("Sucette") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }
}
