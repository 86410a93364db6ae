/*
 * Potion counter, paid in diamonds. Init hides the six shared warnings and then shows a diamond
 * warning for each of the three tiers whose parsed price exceeds Loader.diamonds. Each buy method
 * hands its tier price to Loader.diamondsSubstract, calls DiamondsImmediate, adds one to its
 * PlayerPrefs count and to "buyer", and reruns Init.
 */
using UnityEngine;

public class MarketPotion : MonoBehaviour
{
    /// <summary>
    /// Unlike the coin counters, all three prices are read, so every label must hold a plain
    /// integer or int.Parse throws.
    /// </summary>
    public UILabel price1;
    public UILabel price2;
    public UILabel price3;

    public void Init()
    {
        // Disable Err 
        NGUITools.SetActive(Market.noCoin1, false);
        NGUITools.SetActive(Market.noCoin2, false);
        NGUITools.SetActive(Market.noCoin3, false);
        // The coin warnings are cleared too, since the previous counter may have left them on.
        NGUITools.SetActive(Market.noDiamonds1, false);
        NGUITools.SetActive(Market.noDiamonds2, false);
        NGUITools.SetActive(Market.noDiamonds3, false);

        // Check if ok for buy or not and display Err
        if (Loader.diamonds < int.Parse(price1.text))
        {
            NGUITools.SetActive(Market.noDiamonds1, true);
        }
        if (Loader.diamonds < int.Parse(price2.text))
        {
            NGUITools.SetActive(Market.noDiamonds2, true);
        }
        // With 5 diamonds and prices 3, 8 and 20, only the first tier stays without a warning.
        if (Loader.diamonds < int.Parse(price3.text))
        {
            NGUITools.SetActive(Market.noDiamonds3, true);
        }
    }

    public void BuyPotionEnergy()
    {
        // Every tier is charged here, including the first, which the coin counters only record by
        // name.
        Loader.diamondsSubstract = int.Parse(price1.text);
        Loader.DiamondsImmediate();

        PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuyPotionFood()
    {
        Loader.diamondsSubstract = int.Parse(price2.text);
        Loader.DiamondsImmediate();

        PlayerPrefs.SetInt("PotionFood", PlayerPrefs.GetInt("PotionFood") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuyPotionAll()
    {
        Loader.diamondsSubstract = int.Parse(price3.text);
        Loader.DiamondsImmediate();

        PlayerPrefs.SetInt("PotionAll", PlayerPrefs.GetInt("PotionAll") + 1);
        PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        // Init recomputes the three warnings from Loader.diamonds after DiamondsImmediate.
        Init();
    }
}
