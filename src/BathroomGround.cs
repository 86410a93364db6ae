/// <summary>
/// Lets the player browse, buy and equip bathroom floor variants by index. Each index is drawn as a
/// prefab from Resources parented under Parent. Parallel inspector arrays give each index its coin,
/// diamond and unlock prices, required level and boost. The static itemOrder is the shared cursor
/// for all of them. Owned, equipped and "new" state lives in PlayerPrefs keys made of a prefix plus
/// the index. Create sets items and must precede browsing, and every successful buy or equip goes
/// through ItemPurchased, which saves state and calls Init so Show redraws.
/// </summary>
public class BathroomGround: UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Shared by all instances because it is static. Every array read uses it, so it must stay
    /// within 0..items-1.
    /// </summary>
    public static int itemOrder;
    /// <summary>
    /// Saved equipped index, refreshed only by Init. Show uses it to decide which toggle button to
    /// display.
    /// </summary>
    private int itemInit;
    public UnityEngine.GameObject Parent;
    private UnityEngine.GameObject Prefab;
    /// <summary>
    /// Taken from levelRequired.Length; the other arrays must be at least this long for every index
    /// to be safe to read.
    /// </summary>
    public static int items;
    /// <summary>
    /// Sign selects the currency: below zero is a gift/video item, zero defers to priceDiamond, and
    /// above zero is a coin cost.
    /// </summary>
    public int[]
    priceCoin;
    public int[]
    priceDiamond;
    /// <summary>
    /// Diamonds charged by Unlock, which buys regardless of level.
    /// </summary>
    public int[]
    priceUnlock;
    public int[]
    levelRequired;
    /// <summary>
    /// Added to Level_Boost only the first time an index is owned. A non-zero value enables the
    /// boost menu in Show.
    /// </summary>
    public float[]
    levelBoost;
    public void Create()
    {
        // items must be set before Next or Previous run. The null guard keeps repeated calls from
        // adding a second prefab. A missing key reads as 0.
        items = levelRequired.Length;
        if (Prefab == null) Prefab = NGUITools.AddChild(Parent, UnityEngine.Resources.Load("Custom/Bathroom/Ground/Ground_" + UnityEngine.PlayerPrefs.GetInt(
            "Bathroom_Custom_GroundInit"
            ))as
            UnityEngine.GameObject);
    }
    public void Init()
    {
        // Discards any browsing position, jumps back to the saved equipped index and redraws it.
        itemInit = UnityEngine.PlayerPrefs.GetInt(
            "Bathroom_Custom_GroundInit"
            );
        itemOrder = itemInit;
        Destroy();
        Show();
    }
    public void Next()
    {
        Destroy();
        // Wraps past the end to 1, not 0. With items = 6, stepping from 5 gives 6, which becomes
        // 1. Index 0 is reachable only through ButtonOff or a saved 0.
        itemOrder = UnityEngine.Mathf.Clamp(itemOrder + 1, 0, items);
        if (itemOrder >= items) itemOrder = 1;
        Show();
    }
    public void Previous()
    {
        Destroy();
        // From 1, the result 0 wraps to items - 1 (5 when items is 6). From 0, the value -1 clamps
        // to 0 and wraps the same way.
        itemOrder = UnityEngine.Mathf.Clamp(itemOrder - 1, 0, items);
        if (itemOrder <= 0) itemOrder = items - 1;
        Show();
    }
    public void Purchase()
    {
        // An owned flag of 1 skips payment, and the else branch only re-equips.
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Ground" +

        itemOrder
        ) != 1)
        {
            // int.Parse throws on a level label that is not an integer.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                if (priceCoin[itemOrder] < 0)
                {
                    // Records only the category name; the item is neither owned nor equipped by
                    // this call.
                    ItemFree();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && (priceCoin[itemOrder] != 0))
                {
                    // Requires a non-zero coin price covered by the balance. For example, 1,000
                    // coins and a price of 400 deducts 400. When no branch applies, nothing
                    // happens and no prompt is shown.
                    Loader.coinsSubstract = priceCoin[itemOrder];
                    Loader.CoinsImmediate();
                    ItemPurchased();
                }
                else if (priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder])
                {
                    // A zero coin price means diamond pricing.
                    Loader.diamondsSubstract = priceDiamond[itemOrder];
                    Loader.DiamondsImmediate();
                    ItemPurchased();
                }
            }
            else
            {
                // The level requirement is not met, so the unlock menu is prepared instead.
                OpenUnlockMenu();
            }
        }
        else
        {
            ItemPurchased();
        }
        // Analytics fire on every call, whether or not anything was bought.
        IDManager.item = "BathroomGround" + itemOrder.ToString();
        IDManager.Dressing_Analytic();
    }
    public void Unlock()
    {
        // Bypasses the level check by paying priceUnlock in diamonds. With an insufficient
        // balance, it does nothing.
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
        }
    }
    public void ButtonOff()
    {
        // Equips index 0, which forward browsing skips. The first time, ItemPurchased marks 0
        // owned and counts it in homeDesigner.
        itemOrder = 0;
        ItemPurchased();
    }
    private void OpenUnlockMenu()
    {
        if (Loader.diamonds < priceUnlock[itemOrder])
        {
            NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
        }
        else
        {
            NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
        }
        // Reuses the level text that Show set for this index when the level was insufficient.
        Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
        // Formats with thousands grouping and no decimals, so 7500 becomes 7,500 under a
        // comma-grouping culture.
        Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }
    public void ItemPurchased()
    {
        // First-time ownership only, so the counter and boost are never added twice for one index.
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Ground" + itemOrder) == 0)
        {
            UnityEngine.PlayerPrefs.SetInt(
                "homeDesigner",
                UnityEngine.PlayerPrefs.GetInt("homeDesigner") + 1);
            // Writes the new total before LevelManager.GetBoostValue is called below.
            UnityEngine.PlayerPrefs.SetFloat(
                "Level_Boost",
                LevelManager.boost + levelBoost[itemOrder]);
            if (levelBoost[itemOrder] != 0)
            {
                ActiveAnimation.Play(Custom.custom.levelBoostAnimation,
                "Boost_Purchase",
                AnimationOrTween.Direction.Forward,
                AnimationOrTween.EnableCondition.EnableThenPlay,
                AnimationOrTween.DisableCondition.DisableAfterForward);
            }
        }
        // Must precede Init, which reads the equipped index back and redraws through Show's owned
        // branch.
        UnityEngine.PlayerPrefs.SetInt("Bathroom_Custom_Ground" + itemOrder, 1);
        UnityEngine.PlayerPrefs.SetInt(
            "Bathroom_Custom_GroundInit",
            itemOrder);
        // Marks the notification flag so the owned item is not later flagged as new.
        UnityEngine.PlayerPrefs.SetInt("Bathroom_Notifs_Ground" + itemOrder, 1);
        LevelManager.GetBoostValue();
        Init();
        AnimationManager.animationManager.Purchase();
    }
    private void ItemFree()
    {
        IDManager.customName = "BathroomGround";
    }
    public void Destroy()
    {
        // Destroys the current instance before Show assigns a new one, then unloads assets that
        // are no longer referenced.
        NGUITools.Destroy(Prefab);
        UnityEngine.Resources.UnloadUnusedAssets();
    }
    private void Show()
    {
        // Path example: index 2 loads Custom/Bathroom/Ground/Ground_2. The as-cast gives null for
        // a non-GameObject asset.
        Prefab = NGUITools.AddChild(Parent, UnityEngine.Resources.Load("Custom/Bathroom/Ground/Ground_" + itemOrder)as UnityEngine.GameObject);
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Ground" + itemOrder) == 0)
        {
            // Hint priority: gift, then short on coins (non-zero coin price only), then short of
            // priceDiamond, otherwise none.
            if (priceCoin[itemOrder] < 0)
            {
                NGUITools.SetActive(Custom.custom.customNoCoin, false);
                NGUITools.SetActive(Custom.custom.customNoDiamond, false);
                NGUITools.SetActive(Custom.custom.customGift, true);
            }
            else if (Loader.coins < priceCoin[itemOrder] && (priceCoin[itemOrder] != 0))
            {
                NGUITools.SetActive(Custom.custom.customNoCoin, true);
                NGUITools.SetActive(Custom.custom.customNoDiamond, false);
                NGUITools.SetActive(Custom.custom.customGift, false);
            }
            else if (Loader.diamonds < priceDiamond[itemOrder])
            {
                NGUITools.SetActive(Custom.custom.customNoCoin, false);
                NGUITools.SetActive(Custom.custom.customNoDiamond, true);
                NGUITools.SetActive(Custom.custom.customGift, false);
            }
            else
            {
                NGUITools.SetActive(Custom.custom.customNoCoin, false);
                NGUITools.SetActive(Custom.custom.customNoDiamond, false);
                NGUITools.SetActive(Custom.custom.customGift, false);
            }
            Custom.custom.priceLabel.enabled = true;
            NGUITools.SetActive(Custom.custom.purchaseButton, true);
            if (levelBoost[itemOrder] != 0)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
                Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
            }
            else
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }
            // Displayed price follows the coin price sign: negative shows the localized video text
            // with the gift icon, zero shows diamonds, and positive shows coins.
            if (priceCoin[itemOrder] < 0)
            {
                Custom.custom.priceLabel.text = Localization.Get("Watch the video", true);
                Custom.custom.diamondIcon.enabled = false;
                Custom.custom.coinIcon.enabled = false;
                Custom.custom.giftIcon.enabled = true;
            }
            else if (priceCoin[itemOrder] == 0)
            {
                Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
                Custom.custom.diamondIcon.enabled = true;
                Custom.custom.coinIcon.enabled = false;
                Custom.custom.giftIcon.enabled = false;
            }
            else
            {
                Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
                Custom.custom.diamondIcon.enabled = false;
                Custom.custom.coinIcon.enabled = true;
                Custom.custom.giftIcon.enabled = false;
            }
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
            }
            else
            {
                NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
                Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
            }
            // Shows "new" only on the first view after the level is reached, because the flag is
            // set at the same time.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && UnityEngine.PlayerPrefs.GetInt("Bathroom_Notifs_Ground" + itemOrder) == 0)
            {
                UnityEngine.PlayerPrefs.SetInt("Bathroom_Notifs_Ground" + itemOrder, 1);
                NotifsManager.notifs.InitGroundBathroomNotifs();
                Custom.custom.itemNewLabel.enabled = true;
            }
            else
            {
                Custom.custom.itemNewLabel.enabled = false;
            }
            NGUITools.SetActive(Custom.custom.offButton, false);
            NGUITools.SetActive(Custom.custom.onButton, false);
        }
        else
        {
            Custom.custom.priceLabel.enabled = false;
            NGUITools.SetActive(Custom.custom.purchaseButton, false);
            Custom.custom.itemNewLabel.enabled = false;
            Custom.custom.diamondIcon.enabled = false;
            Custom.custom.coinIcon.enabled = false;
            Custom.custom.giftIcon.enabled = false;
            NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
            NGUITools.SetActive(Custom.custom.customNoDiamond, false);
            NGUITools.SetActive(Custom.custom.customNoCoin, false);
            NGUITools.SetActive(Custom.custom.customGift, false);
            // Leaves the boost menu up while the animation started by ItemPurchased is still
            // playing.
            if (!Custom.custom.levelBoostAnimation.isPlaying)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }

            // Owned item: the equipped non-zero index shows on, 0 shows neither, and any other
            // owned index shows off (for example, itemInit 1 while viewing owned 4).
            if (itemOrder == itemInit&&itemOrder != 0)
            {
                NGUITools.SetActive(Custom.custom.onButton, true);
                NGUITools.SetActive(Custom.custom.offButton, false);
            }
            else if (itemOrder == 0)
            {
                NGUITools.SetActive(Custom.custom.onButton, false);
                NGUITools.SetActive(Custom.custom.offButton, false);
            }
            else
            {
                NGUITools.SetActive(Custom.custom.onButton, false);
                NGUITools.SetActive(Custom.custom.offButton, true);
            }
        }
    }
}
