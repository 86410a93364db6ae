/*
 * Special-meals counter. Init clears all six shared warning objects and then shows the coin
 * warning for each of the second and third tiers that Loader.coins cannot pay. Chips and sushi
 * only set IDManager.marketName. Tacos and sausage pass price2, and bagel and croque-madame pass
 * price3, to Loader.coinsSubstract before CoinsImmediate; each then increments its own PlayerPrefs
 * count and "buyer" and calls Init again.
 */
using UnityEngine;

public class MarketSpecial : MonoBehaviour
{
    /// <summary>
    /// price1 goes unused on this counter; price2 and price3 are parsed with int.Parse, which
    /// throws on text that is not a plain integer.
    /// </summary>
    public UILabel price1;
    public UILabel price2;
    public UILabel price3;

    public void Init()
    {
        // Disable Err 
        NGUITools.SetActive(Market.noDiamonds1, false);
        // Because these objects are statics shared by every counter, warnings from the previously
        // shown counter are cleared here.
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
        // The two tiers are tested separately: 45 coins against prices 30 and 70 shows only the
        // third-tier warning.
        if (Loader.coins < int.Parse(price3.text))
        {
            NGUITools.SetActive(Market.noCoin3, true);
        }
    }

    public void BuyChips()
    {
        IDManager.marketName = "Chips";
    }

    public void BuySushi()
    {
        IDManager.marketName = "Sushi";
    }

    public void BuyTacos()
    {
        Loader.coinsSubstract = int.Parse(price2.text);
        Loader.CoinsImmediate();

        PlayerPrefs.SetInt("Tacos", PlayerPrefs.GetInt("Tacos") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuySaucisse()
    {
        Loader.coinsSubstract = int.Parse(price2.text);
        Loader.CoinsImmediate();

        PlayerPrefs.SetInt("Saucisse", PlayerPrefs.GetInt("Saucisse") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuyBagel()
    {
        Loader.coinsSubstract = int.Parse(price3.text);
        Loader.CoinsImmediate();

        // PlayerPrefs returns 0 for a key that is not yet set, so the first bagel is stored as 1.
        PlayerPrefs.SetInt("Bagel", PlayerPrefs.GetInt("Bagel") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        // Calling Init afterwards recomputes the warnings from Loader.coins as left by
        // CoinsImmediate.
        Init();
    }

    public void BuyCroqueMadame()
    {
        Loader.coinsSubstract = int.Parse(price3.text);
        Loader.CoinsImmediate();

        PlayerPrefs.SetInt("CroqueMadame", PlayerPrefs.GetInt("CroqueMadame") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }
}
