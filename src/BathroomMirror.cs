/// <summary>
/// Lets the player browse, buy and equip bathroom mirror variants. Each index maps to a Resources
/// prefab instantiated under Parent. Parallel inspector arrays hold each index's prices, level
/// requirement and boost, read through the static itemOrder cursor. PlayerPrefs keys built from a
/// prefix plus the index remember ownership, the equipped index and whether the "new" tag was
/// shown. Create must run before browsing to set items. Purchase, Unlock and ButtonOff route into
/// ItemPurchased, which persists the choice and re-runs Init so Show redraws the equipped mirror.
/// </summary>
public class BathroomMirror: UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static cursor shared across instances. All array accesses use it, so it must remain within
    /// 0..items-1.
    /// </summary>
    public static int itemOrder;
    /// <summary>
    /// Equipped index loaded in Init. Show compares the cursor to it when choosing the on or off
    /// button.
    /// </summary>
    private int itemInit;
    public UnityEngine.GameObject Parent;
    private UnityEngine.GameObject Prefab;
    /// <summary>
    /// Set from levelRequired.Length; each parallel array must be at least this long.
    /// </summary>
    public static int items;
    /// <summary>
    /// Negative flags a gift/video item, zero switches pricing to priceDiamond, and a positive
    /// value is charged in coins.
    /// </summary>
    public int[]
    priceCoin;
    public int[]
    priceDiamond;
    /// <summary>
    /// Diamond price that Unlock takes to skip the level requirement.
    /// </summary>
    public int[]
    priceUnlock;
    public int[]
    levelRequired;
    /// <summary>
    /// Applied to Level_Boost once per index, on first ownership. A non-zero value shows the boost
    /// menu while browsing.
    /// </summary>
    public float[]
    levelBoost;
    public void Create()
    {
        // Sets items ahead of any browsing. The null check avoids a duplicate prefab if Create
        // runs twice. A missing saved key reads as index 0.
        items = levelRequired.Length;
        if (Prefab == null) Prefab = NGUITools.AddChild(Parent, UnityEngine.Resources.Load("Custom/Bathroom/Mirror/Mirror_" + UnityEngine.PlayerPrefs.GetInt(
            "Bathroom_Custom_MirrorInit"
            ))as
            UnityEngine.GameObject);
    }
    public void Init()
    {
        // Drops the browsing position back to the saved equipped index and redraws it.
        itemInit = UnityEngine.PlayerPrefs.GetInt(
            "Bathroom_Custom_MirrorInit"
            );
        itemOrder = itemInit;
        Destroy();
        Show();
    }
    public void Next()
    {
        Destroy();
        // Wrap-around skips 0. With items = 4, stepping from 3 gives 4, which becomes 1. Only
        // ButtonOff or a saved 0 selects index 0.
        itemOrder = UnityEngine.Mathf.Clamp(itemOrder + 1, 0, items);
        if (itemOrder >= items) itemOrder = 1;
        Show();
    }
    public void Previous()
    {
        Destroy();
        // Stepping back from 1 lands on 0 and wraps to items - 1 (3 when items is 4). From 0, the
        // value -1 clamps to 0 and wraps the same way.
        itemOrder = UnityEngine.Mathf.Clamp(itemOrder - 1, 0, items);
        if (itemOrder <= 0) itemOrder = items - 1;
        Show();
    }
    public void Purchase()
    {
        // Already owned (flag 1) means no charge, and the else branch just re-equips.
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Mirror" +

        itemOrder
        ) != 1)
        {
            // Depends on the level label parsing as an integer; int.Parse throws otherwise.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                if (priceCoin[itemOrder] < 0)
                {
                    // Sets only the category name, without granting or equipping the mirror.
                    ItemFree();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && (priceCoin[itemOrder] != 0))
                {
                    // Needs a non-zero coin price within the balance. For example, 500 coins
                    // against a price of 500 succeeds and leaves 0. If no branch matches, the call
                    // silently buys nothing.
                    Loader.coinsSubstract = priceCoin[itemOrder];
                    Loader.CoinsImmediate();
                    ItemPurchased();
                }
                else if (priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder])
                {
                    // Zero coin price selects the diamond price instead.
                    Loader.diamondsSubstract = priceDiamond[itemOrder];
                    Loader.DiamondsImmediate();
                    ItemPurchased();
                }
            }
            else
            {
                // The level is too low, so the unlock menu is shown rather than buying.
                OpenUnlockMenu();
            }
        }
        else
        {
            ItemPurchased();
        }
        // This analytics event is sent for every call, even failed purchases.
        IDManager.item = "BathroomMirror" + itemOrder.ToString();
        IDManager.Dressing_Analytic();
    }
    public void Unlock()
    {
        // Spends priceUnlock diamonds to buy without the level check. Too few diamonds means no
        // effect.
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
        }
    }
    public void ButtonOff()
    {
        // Selects index 0, which Next never reaches, and equips it. The first time, ItemPurchased
        // counts it as newly owned.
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
        // Relies on Show having filled levelRequiredLabel for this same index.
        Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
        // Shows the unlock price with thousands grouping and no decimals, for example 25,000 where
        // the culture groups with commas.
        Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }
    public void ItemPurchased()
    {
        // Only on first ownership are homeDesigner and the boost increased, so re-equipping costs
        // nothing extra.
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Mirror" + itemOrder) == 0)
        {
            UnityEngine.PlayerPrefs.SetInt(
                "homeDesigner",
                UnityEngine.PlayerPrefs.GetInt("homeDesigner") + 1);
            // Stores the new total before LevelManager.GetBoostValue is called below.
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
        // Saved before Init because Init reads the equipped index back and redraws through Show's
        // owned branch.
        UnityEngine.PlayerPrefs.SetInt("Bathroom_Custom_Mirror" + itemOrder, 1);
        UnityEngine.PlayerPrefs.SetInt(
            "Bathroom_Custom_MirrorInit",
            itemOrder);
        // Sets the notification flag so an owned mirror never gets the "new" tag.
        UnityEngine.PlayerPrefs.SetInt("Bathroom_Notifs_Mirror" + itemOrder, 1);
        LevelManager.GetBoostValue();
        Init();
        AnimationManager.animationManager.Purchase();
    }
    private void ItemFree()
    {
        IDManager.customName = "BathroomMirror";
    }
    public void Destroy()
    {
        // Removes the displayed instance before Show replaces it, then frees resources no longer
        // referenced.
        NGUITools.Destroy(Prefab);
        UnityEngine.Resources.UnloadUnusedAssets();
    }
    private void Show()
    {
        // Loads, for example, Custom/Bathroom/Mirror/Mirror_1 for index 1. The as-cast yields null
        // if the asset is not a GameObject.
        Prefab = NGUITools.AddChild(Parent, UnityEngine.Resources.Load("Custom/Bathroom/Mirror/Mirror_" + itemOrder)as UnityEngine.GameObject);
        if (UnityEngine.PlayerPrefs.GetInt("Bathroom_Custom_Mirror" + itemOrder) == 0)
        {
            // Hint order: gift, then coin shortfall (non-zero coin price only), then shortfall
            // against priceDiamond, otherwise none.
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
            // Price display depends on the coin price sign: negative shows the localized video
            // text with the gift icon, zero shows diamonds, and positive shows coins.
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
            // The "new" tag shows once. The flag is written on the first view once the level is
            // reached, so later views hide it.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && UnityEngine.PlayerPrefs.GetInt("Bathroom_Notifs_Mirror" + itemOrder) == 0)
            {
                UnityEngine.PlayerPrefs.SetInt("Bathroom_Notifs_Mirror" + itemOrder, 1);
                NotifsManager.notifs.InitMirrorBathroomNotifs();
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
            // While the boost animation from ItemPurchased plays, the menu stays visible so the
            // animation can finish.
            if (!Custom.custom.levelBoostAnimation.isPlaying)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }

            // Owned mirror: the equipped non-zero index shows on, index 0 shows neither, and other
            // owned indices show off (for example, itemInit 2 while viewing owned 1).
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
