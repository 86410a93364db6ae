/*
 * Drives the kitchen wall shop: the player steps through wall models by index, sees price, level
 * and boost information, and buys or reselects one. State lives in the PlayerPrefs keys
 * Kitchen_Custom_Wall<index>, Kitchen_Custom_WallInit and Kitchen_Notifs_Wall<index>, plus the
 * static itemOrder and items shared by all instances. Each change of view goes through Destroy,
 * then Show. Each successful payment goes through ItemPurchased, which saves the selection and
 * calls Init to rebuild the preview.
 */
using UnityEngine;

public class KitchenWall : MonoBehaviour
{
	public static int itemOrder;
	/// <summary>
	/// Selection saved at the last Init. Show gives the on button only to an owned wall whose index
	/// equals it.
	/// </summary>
	int itemInit;
	public GameObject Parent;
	/// <summary>
	/// Current preview under Parent, replaced on each Show after Destroy removes the old one.
	/// </summary>
	GameObject Prefab;
	public static int items;
    public int[] priceCoin;
    public int[] priceDiamond;
    public int[] priceUnlock;
    public int[] levelRequired;
    public float[] levelBoost;

	/// <summary>
	/// Builds the preview only when none exists, so repeated calls keep one wall. An unset Init key
	/// yields index 0.
	/// </summary>
	public void Create ()
	{
		items = levelRequired.Length;
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Wall/Wall_" + PlayerPrefs.GetInt("Kitchen_Custom_WallInit")) as GameObject);
		}
	}

	/// <summary>
	/// Returns the view to the saved wall, which ItemPurchased needs after it stores a new
	/// Kitchen_Custom_WallInit.
	/// </summary>
	public void Init ()
	{
		itemInit = PlayerPrefs.GetInt("Kitchen_Custom_WallInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}

	public void Next ()
	{
		Destroy();
		// With items = 4, index 3 clamps to 4 and wraps to 1, so forward browsing skips index 0.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if (itemOrder >= items) { itemOrder = 1; }
		Show();
    }

	public void Previous ()
	{
		Destroy();
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		// With items = 4, index 1 drops to 0 and wraps to 3, so backward browsing also skips index
		// 0.
		if (itemOrder <= 0) { itemOrder = items - 1; }
		Show();
	}

    public void Purchase ()
    {
        if (PlayerPrefs.GetInt("Kitchen_Custom_Wall" + itemOrder.ToString()) != 1)
        {
            // The level is parsed from the label text, which must hold a plain integer or
            // int.Parse throws.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                // A negative coin price only hands off to ItemFree, which spends nothing and does
                // not mark the wall as owned.
                if (priceCoin[itemOrder] < 0)
                {
                    ItemFree();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    // The amount is stored in coinsSubstract before CoinsImmediate is called. A
                    // coin item that costs more than the coins held falls through every branch.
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
        IDManager.item = "KitchenWall" + itemOrder.ToString();
        IDManager.Dressing_Analytic();
    }

    /// <summary>
    /// Lets a wall below the required level be bought for its unlock price in diamonds, skipping
    /// the level check. With too few diamonds nothing changes.
    /// </summary>
    public void Unlock ()
    {
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
        }
    }

    /// <summary>
    /// Index 0 is saved as the current wall through ItemPurchased, which also marks index 0 as
    /// owned.
    /// </summary>
    public void ButtonOff ()
	{
		itemOrder = 0;
		ItemPurchased();
	}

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
		// Reselecting an owned wall skips this block, so the designer count and the boost grow
		// only once per index.
		if (PlayerPrefs.GetInt("Kitchen_Custom_Wall" + itemOrder.ToString()) == 0)
		{
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
            if (levelBoost[itemOrder] != 0)
            {
                ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
            }
        }
        PlayerPrefs.SetInt("Kitchen_Custom_Wall" + itemOrder.ToString(), 1);
        PlayerPrefs.SetInt("Kitchen_Custom_WallInit", itemOrder);
        PlayerPrefs.SetInt("Kitchen_Notifs_Wall" + itemOrder.ToString(), 1);
        LevelManager.GetBoostValue();
        Init();
		AnimationManager.animationManager.Purchase();
	}

	void ItemFree()
	{
        IDManager.customName = "KitchenWall";
    }
	
	public void Destroy ()
	{
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}

	void Show ()
	{
		// Loads Custom/Kitchen/Wall/Wall_<index>. The unowned branch fills the price widgets; the
		// owned branch hides them and picks the on or off button.
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Wall/Wall_" + itemOrder.ToString()) as GameObject);
		if (PlayerPrefs.GetInt("Kitchen_Custom_Wall" + itemOrder.ToString()) == 0)
		{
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
            if (levelBoost[itemOrder] != 0)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
                Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
            }
            else
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }
            // Price text follows the sign of the coin price, as Purchase does: negative shows the
            // localized video text with the gift icon, zero shows the diamond price, positive
            // shows the coin price.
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
				// This label is set only when the level is too low, which is the case in which
				// Purchase opens the unlock menu that copies it.
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Kitchen_Notifs_Wall" + itemOrder.ToString()) == 0)
			{
				PlayerPrefs.SetInt("Kitchen_Notifs_Wall" + itemOrder.ToString(), 1);
				NotifsManager.notifs.InitWallKitchenNotifs();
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
            if (!Custom.custom.levelBoostAnimation.isPlaying)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }
            // The saved non-zero selection gets the on button, index 0 gets neither, and any other
            // owned wall gets the off button.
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
