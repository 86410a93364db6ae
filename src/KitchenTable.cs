/*
 * Lets the player browse, buy and select kitchen table models, and saves ownership and the chosen
 * index in PlayerPrefs keys built from that index. Create sets the shared item count and spawns
 * the saved table. Init, Next and Previous destroy the preview and call Show, which loads
 * Custom/Kitchen/Table/Table_<index> and sets the shared Custom.custom shop widgets. Purchase and
 * Unlock spend currency through Loader and end in ItemPurchased, which saves the choice and runs
 * Init again.
 */
using UnityEngine;

public class KitchenTable : MonoBehaviour
{
	/// <summary>
	/// Index of the table now shown. It is static, so all KitchenTable instances share it, and
	/// every array and PlayerPrefs key is read at it.
	/// </summary>
	public static int itemOrder;
	int itemInit;
	public GameObject Parent;
	GameObject Prefab;
	/// <summary>
	/// Set by Create from levelRequired.Length, so Create must run before Next or Previous can wrap
	/// correctly.
	/// </summary>
	public static int items;
    /// <summary>
    /// Parallel arrays with one entry per index, each at least as long as levelRequired. A negative
    /// coin price marks a video gift item, and a zero coin price means the diamond price is
    /// charged.
    /// </summary>
    public int[] priceCoin;
    public int[] priceDiamond;
    public int[] priceUnlock;
    public int[] levelRequired;
    public float[] levelBoost;
    
	public void Create ()
	{
		items = levelRequired.Length;
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Table/Table_" + PlayerPrefs.GetInt("Kitchen_Custom_TableInit")) as GameObject);
		}
	}

	public void Init ()
	{
		itemInit = PlayerPrefs.GetInt("Kitchen_Custom_TableInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}

	/// <summary>
	/// Wraps past the end to 1, never to 0: with items = 5, index 4 becomes 5, which is &gt;= 5, so
	/// it turns into 1. Index 0 is reached only through ButtonOff or a saved selection.
	/// </summary>
	public void Next ()
	{
		Destroy();
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if (itemOrder >= items) { itemOrder = 1; }
		Show();
    }

	/// <summary>
	/// Wraps below 1 to the last index: with items = 5, index 1 becomes 0 and turns into 4.
	/// </summary>
	public void Previous ()
	{
		Destroy();
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if (itemOrder <= 0) { itemOrder = items - 1; }
		Show();
	}

    /// <summary>
    /// An owned item (flag 1) is just reselected, and below the required level the unlock menu
    /// opens. Otherwise the sign of the coin price picks a gift, coin or diamond payment, and if
    /// the player cannot pay, nothing is bought. The analytics call runs whatever happened.
    /// </summary>
    public void Purchase ()
    {
        if (PlayerPrefs.GetInt("Kitchen_Custom_Table" + itemOrder.ToString()) != 1)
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
        IDManager.item = "KitchenTable" + itemOrder.ToString();
        IDManager.Dressing_Analytic();
    }

    public void Unlock ()
    {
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
	/// Shows the no-diamond warning when diamonds fall short of the unlock price and copies the
	/// level text that Show set for this locked item. The price gets group separators, e.g. 12500
	/// as 12,500.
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

	/// <summary>
	/// Only the first time an index is owned (flag 0) does it raise the homeDesigner count and save
	/// Level_Boost as the current boost plus this item's share, e.g. 1.5 + 0.5 = 2.0. The boost
	/// animation plays when that share is nonzero.
	/// </summary>
	public void ItemPurchased ()
	{
		if (PlayerPrefs.GetInt("Kitchen_Custom_Table" + itemOrder.ToString()) == 0)
		{
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
            if (levelBoost[itemOrder] != 0)
            {
                ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
            }
        }
        // The Init key is written before Init runs, so Init reloads this index and Show treats it
        // as the selected table. The notification flag keeps the new label off for it.
        PlayerPrefs.SetInt("Kitchen_Custom_Table" + itemOrder.ToString(), 1);
        PlayerPrefs.SetInt("Kitchen_Custom_TableInit", itemOrder);
        PlayerPrefs.SetInt("Kitchen_Notifs_Table" + itemOrder.ToString(), 1);
        LevelManager.GetBoostValue();
        Init();
		AnimationManager.animationManager.Purchase();
	}

	void ItemFree()
	{
        IDManager.customName = "KitchenTable";
    }
	
	/// <summary>
	/// Unloading unreferenced assets after destroying the preview lets the previous table's
	/// resources be freed before Show loads the next one.
	/// </summary>
	public void Destroy ()
	{
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}

	void Show ()
	{
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Table/Table_" + itemOrder.ToString()) as GameObject);
		if (PlayerPrefs.GetInt("Kitchen_Custom_Table" + itemOrder.ToString()) == 0)
		{
			// Warnings: gift for a video item, no-coin when a nonzero coin price exceeds the coins
			// held, otherwise no-diamond when diamonds fall short of the diamond price.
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
			// The new label shows once: the first view at or above the required level sets the
			// notification flag, so later views hide it.
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Kitchen_Notifs_Table" + itemOrder.ToString()) == 0)
			{
				PlayerPrefs.SetInt("Kitchen_Notifs_Table" + itemOrder.ToString(), 1);
				NotifsManager.notifs.InitTableKitchenNotifs();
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
            // The boost menu stays on while the boost animation plays, because ItemPurchased
            // starts that animation just before its Init call reaches this branch.
            if (!Custom.custom.levelBoostAnimation.isPlaying)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }
            // The on button marks the saved selection, index 0 gets neither button, and any other
            // owned table shows the off button.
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
