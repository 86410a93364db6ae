/*
 * Runs the kitchen window shop by index: browsing with Next and Previous, paying with coins,
 * diamonds or an unlock price, and reselecting owned windows. Create must run first, because it
 * sets the static item count that the wrap-around uses. Show rebuilds the preview from
 * Custom/Kitchen/Window/Window_<index> and sets the Custom.custom widgets from the parallel price
 * arrays and the Kitchen_Custom_Window and Kitchen_Notifs_Window flags. ItemPurchased writes the
 * selection to Kitchen_Custom_WindowInit and calls Init, which reloads it.
 */
using UnityEngine;

public class KitchenWindow : MonoBehaviour
{
	/// <summary>
	/// Shared by all KitchenWindow instances; each array lookup and PlayerPrefs key below uses it.
	/// </summary>
	public static int itemOrder;
	int itemInit;
	public GameObject Parent;
	GameObject Prefab;
	public static int items;
    /// <summary>
    /// Each array is indexed by itemOrder, so each must have at least as many entries as
    /// levelRequired, which defines the count.
    /// </summary>
    public int[] priceCoin;
    public int[] priceDiamond;
    public int[] priceUnlock;
    public int[] levelRequired;
    public float[] levelBoost;

	/// <summary>
	/// Creates a preview only when none exists, using the saved index or 0 when that key is unset.
	/// </summary>
	public void Create ()
	{
		items = levelRequired.Length;
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Window/Window_" + PlayerPrefs.GetInt("Kitchen_Custom_WindowInit")) as GameObject);
		}
	}

	public void Init ()
	{
		itemInit = PlayerPrefs.GetInt("Kitchen_Custom_WindowInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}

	public void Next ()
	{
		Destroy();
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		// Example with items = 6: index 5 clamps to 6 and wraps to 1, so index 0 never comes up
		// while browsing.
		if (itemOrder >= items) { itemOrder = 1; }
		Show();
    }

	public void Previous ()
	{
		Destroy();
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		// Example with items = 6: index 1 becomes 0 and wraps to 5.
		if (itemOrder <= 0) { itemOrder = items - 1; }
		Show();
	}

    public void Purchase ()
    {
        // Flag 1 means owned, so that branch only reselects. For unowned windows the level gate
        // comes first, then the coin-price sign picks gift, coin or diamond payment. Analytics are
        // sent even when nothing was bought.
        if (PlayerPrefs.GetInt("Kitchen_Custom_Window" + itemOrder.ToString()) != 1)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                if (priceCoin[itemOrder] < 0)
                {
                    ItemFree();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    Loader.coinsSubstract = priceCoin[itemOrder];
                    Loader.CoinsImmediate();
                    ItemPurchased();
                }
                else if (priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder])
                {
                    Loader.diamondsSubstract = priceDiamond[itemOrder];
                    Loader.DiamondsImmediate();
                    ItemPurchased();
                }
            }
            else
            {
                OpenUnlockMenu();
            }
        }
        else
        {
            ItemPurchased();
        }
        IDManager.item = "KitchenWindow" + itemOrder.ToString();
        IDManager.Dressing_Analytic();
    }

    public void Unlock ()
    {
        // Bypasses the level check by charging the unlock price in diamonds. With too few diamonds
        // nothing happens.
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
        }
    }

	public void ButtonOff ()
	{
		itemOrder = 0;
		ItemPurchased();
	}
	
	/// <summary>
	/// Called only when the level is too low, so levelRequiredLabel already holds this window's
	/// level from Show. The price is formatted with group separators, e.g. 2500 as 2,500.
	/// </summary>
	void OpenUnlockMenu()
	{
		if (Loader.diamonds < priceUnlock[itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}

	public void ItemPurchased ()
	{
		// The first purchase of an index adds its boost to the saved total, e.g. 2 + 0.25 = 2.25,
		// and counts toward homeDesigner. Reselection skips both.
		if (PlayerPrefs.GetInt("Kitchen_Custom_Window" + itemOrder.ToString()) == 0)
		{
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
            if (levelBoost[itemOrder] != 0)
            {
                ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
            }
        }
        // The selection must be saved before Init, which reads it back and rebuilds the preview
        // with the on button.
        PlayerPrefs.SetInt("Kitchen_Custom_Window" + itemOrder.ToString(), 1);
        PlayerPrefs.SetInt("Kitchen_Custom_WindowInit", itemOrder);
        PlayerPrefs.SetInt("Kitchen_Notifs_Window" + itemOrder.ToString(), 1);
        LevelManager.GetBoostValue();
        Init();
		AnimationManager.animationManager.Purchase();
	}

	void ItemFree()
	{
        IDManager.customName = "KitchenWindow";
    }
	
	/// <summary>
	/// Called before each Show, so only one window preview exists under Parent at a time.
	/// </summary>
	public void Destroy ()
	{
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}

	void Show ()
	{
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Window/Window_" + itemOrder.ToString()) as GameObject);
		if (PlayerPrefs.GetInt("Kitchen_Custom_Window" + itemOrder.ToString()) == 0)
		{
			// Only one warning is shown: gift for a negative coin price, no-coin when coins fall
			// short of a nonzero coin price, otherwise no-diamond when diamonds fall short of the
			// diamond price.
			if (priceCoin[itemOrder] < 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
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
            // The boost menu shows only for windows that add a nonzero boost, with the value
            // prefixed by a plus sign.
            if (levelBoost[itemOrder] != 0)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
                Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
            }
            else
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }
            if (priceCoin[itemOrder] < 0)
            {
                Custom.custom.priceLabel.text = Localization.Get("Watch the video");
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
			// Marks the notification as seen on the first view at the required level, so the new
			// label appears only that once.
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Kitchen_Notifs_Window" + itemOrder.ToString()) == 0)
			{
				PlayerPrefs.SetInt("Kitchen_Notifs_Window" + itemOrder.ToString(), 1);
				NotifsManager.notifs.InitWindowKitchenNotifs();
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
            // Left visible while the boost animation runs, because a fresh purchase reaches this
            // branch through Init right after starting it.
            if (!Custom.custom.levelBoostAnimation.isPlaying)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }
            // On for the saved non-zero window, neither for index 0, off for any other owned
            // window.
            if (itemOrder == itemInit && itemOrder != 0)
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
