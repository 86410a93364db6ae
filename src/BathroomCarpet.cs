/// <summary>
/// Lets the player browse, buy and equip bathroom carpet variants. Each variant is drawn by
/// instantiating, under Parent, a prefab loaded from Resources by its index. Five parallel
/// inspector arrays hold each index's prices, level requirement and boost, and the static itemOrder
/// chooses the index that every method reads. Ownership, the equipped index and the "new" flags
/// persist in PlayerPrefs under a fixed prefix plus the index. Create must run first because it
/// sets items, which Next and Previous depend on. Purchase, Unlock and ButtonOff all finish in
/// ItemPurchased, which saves the choice and calls Init to redraw through Show.
/// </summary>
public class BathroomCarpet: UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static, so every BathroomCarpet instance shares it. It indexes all five arrays and must stay
    /// within 0..items-1.
    /// </summary>
    public static int itemOrder;
    /// <summary>
    /// The equipped index as read by Init. Show compares itemOrder against it to choose between the
    /// on and off buttons.
    /// </summary>
    private int itemInit;
    public UnityEngine.GameObject Parent;
    private UnityEngine.GameObject Prefab;
    /// <summary>
    /// Variant count, taken from levelRequired.Length in Create. The other four arrays are read
    /// with the same index, so each needs at least this many entries.
    /// </summary>
    public static int items;
    /// <summary>
    /// A negative coin price marks a video/gift item. Zero means the price is in priceDiamond
    /// instead. A positive value is the coin cost.
    /// </summary>
    public int[]
    priceCoin;
    public int[]
    priceDiamond;
    /// <summary>
    /// Diamond cost that Unlock charges to buy an item whose level requirement is not yet met.
    /// </summary>
    public int[]
    priceUnlock;
    public int[]
    levelRequired;
    /// <summary>
    /// Added to Level_Boost once, the first time an index becomes owned. A non-zero value also
    /// shows the boost menu in Show.
    /// </summary>
    public float[]
    levelBoost;
    public void Create()
    {
        // Sets items before any browsing. The null check stops repeated Create calls from stacking
        // duplicate prefabs. An unset key makes PlayerPrefs.GetInt return 0, so index 0 loads by
        // default.
        items = levelRequired.Length;
        if (Prefab == null) Prefab = NGUITools.AddChild(Parent, UnityEngine.Resources.Load("Custom/Bathroom/Carpet/Carpet_" + UnityEngine.PlayerPrefs.GetInt(
            "Bathroom_Custom_CarpetInit"
            ))as
            UnityEngine.GameObject);
    }
    public void Init()
    {
        // Resets the browsing position to the saved equipped index, discarding any browsing, then
        // redraws it.
        itemInit = UnityEngine.PlayerPrefs.GetInt(
            "Bathroom_Custom_CarpetInit"
            );
        itemOrder = itemInit;
        Destroy();
        Show();
    }
    public void Next()
    {
        Destroy();
        // Clamp, then wrap. With items = 5, stepping from 4 gives 5, which the next line turns
        // into 1. Forward browsing therefore never lands on 0; index 0 is reached only through
        // ButtonOff or a saved index of 0.
        itemOrder = UnityEngine.Mathf.Clamp(itemOrder + 1, 0, items);
        if (itemOrder >= items) itemOrder = 1;
        Show();
    }
    public void Previous()
    {
        Destroy();
        // Stepping back from 1 gives 0, which wraps to items - 1 (4 when items is 5). From 0, the
        // value -1 clamps to 0 and also wraps to 4.
        itemOrder = UnityEngine.Mathf.Clamp(itemOrder - 1, 0, items);
        if (itemOrder <= 0) itemOrder = items - 1;
        Show();
    }
    public void Purchase()
    {
        // A flag of 1 means the item is owned, so payment is skipped and the else branch just
        // equips it.
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Carpet" +

        itemOrder
        ) != 1)
        {
            // int.Parse throws if the level label does not hold a plain integer.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                if (priceCoin[itemOrder] < 0)
                {
                    // Only the category name is recorded here; this path does not mark the item
                    // owned or equipped.
                    ItemFree();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && (priceCoin[itemOrder] != 0))
                {
                    // Needs a non-zero coin price and enough coins. With 300 coins and a price of
                    // 250, it deducts 250 and equips. When no branch matches, nothing is bought
                    // and no message is shown here.
                    Loader.coinsSubstract = priceCoin[itemOrder];
                    Loader.CoinsImmediate();
                    ItemPurchased();
                }
                else if (priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder])
                {
                    // Reached only for a zero coin price, which means diamond pricing.
                    Loader.diamondsSubstract = priceDiamond[itemOrder];
                    Loader.DiamondsImmediate();
                    ItemPurchased();
                }
            }
            else
            {
                // The level is too low, so the unlock menu is filled instead of making a purchase.
                OpenUnlockMenu();
            }
        }
        else
        {
            ItemPurchased();
        }
        // The analytics event fires on every call, including failed or level-blocked attempts.
        IDManager.item = "BathroomCarpet" + itemOrder.ToString();
        IDManager.Dressing_Analytic();
    }
    public void Unlock()
    {
        // Charges priceUnlock in diamonds and buys without checking levelRequired. With too few
        // diamonds, it does nothing.
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
        }
    }
    public void ButtonOff()
    {
        // Equips index 0, which Next never selects. The first time, ItemPurchased also marks 0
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
        // Copies the text that Show wrote for this index when the level was too short. It is
        // accurate only if Show ran for the same itemOrder.
        Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
        // "#,##0" groups thousands with no decimals; for example, 12500 shows as 12,500 where the
        // culture groups with commas.
        Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }
    public void ItemPurchased()
    {
        // Runs only on first ownership, so re-equipping an owned item adds neither the counter nor
        // the boost again.
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Carpet" + itemOrder) == 0)
        {
            UnityEngine.PlayerPrefs.SetInt(
                "homeDesigner",
                UnityEngine.PlayerPrefs.GetInt("homeDesigner") + 1);
            // Stores the new total from LevelManager.boost before GetBoostValue is called below.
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
        // The owned flag and equipped index must be saved before Init, which reads the index back
        // and redraws through Show's owned branch.
        UnityEngine.PlayerPrefs.SetInt("Bathroom_Custom_Carpet" + itemOrder, 1);
        UnityEngine.PlayerPrefs.SetInt(
            "Bathroom_Custom_CarpetInit",
            itemOrder);
        // Sets the notification flag so an owned item never reports itself as new.
        UnityEngine.PlayerPrefs.SetInt("Bathroom_Notifs_Carpet" + itemOrder, 1);
        LevelManager.GetBoostValue();
        Init();
        AnimationManager.animationManager.Purchase();
    }
    private void ItemFree()
    {
        IDManager.customName = "BathroomCarpet";
    }
    public void Destroy()
    {
        // The old instance is removed before Show replaces the Prefab reference.
        // UnloadUnusedAssets then frees resources that are no longer referenced.
        NGUITools.Destroy(Prefab);
        UnityEngine.Resources.UnloadUnusedAssets();
    }
    private void Show()
    {
        // Builds the path from the index, for example Custom/Bathroom/Carpet/Carpet_3. The as-cast
        // yields null if the asset is not a GameObject.
        Prefab = NGUITools.AddChild(Parent, UnityEngine.Resources.Load("Custom/Bathroom/Carpet/Carpet_" + itemOrder)as UnityEngine.GameObject);
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Carpet" + itemOrder) == 0)
        {
            // Hints are picked in order: gift first, then short on coins (non-zero coin price
            // only), then short of priceDiamond, and otherwise none.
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
            // Label content follows the coin price sign: negative shows the localized video text
            // with the gift icon, zero shows the diamond price, and positive shows the coin price.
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
            // The "new" tag appears once. Its flag is set on the first view after the level is
            // reached, so later views hide it.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && UnityEngine.PlayerPrefs.GetInt("Bathroom_Notifs_Carpet" + itemOrder) == 0)
            {
                UnityEngine.PlayerPrefs.SetInt("Bathroom_Notifs_Carpet" + itemOrder, 1);
                NotifsManager.notifs.InitCarpetBathroomNotifs();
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
            // ItemPurchased starts this animation and then redraws through Init. Keeping the menu
            // while the animation plays lets it finish.
            if (!Custom.custom.levelBoostAnimation.isPlaying)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }

            // For an owned item, the equipped non-zero index shows on, index 0 shows neither, and
            // other owned items show off. For example, with itemInit 2, viewing owned index 3
            // shows off.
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
