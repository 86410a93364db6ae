/*
 * Runs the screen where the player browses, buys and wears character clothes. Start counts the
 * items and puts the equipped cloth texture on the skin. Next and Previous move a shared static
 * index and redraw. Purchase, Unlock and ButtonOff spend currency or equip through ItemPurchased.
 * Ownership, the equipped index and the new-item flags are kept in PlayerPrefs, keyed by item
 * index, and every per-item array is read at that same index. ItemPurchased ends by calling Init,
 * which rereads the equipped index and calls Show, so the skin and the shop widgets are redrawn
 * after every change.
 */
using UnityEngine;

public class DressingCloth : MonoBehaviour
{
	public static int itemOrder;
	/// <summary>
	/// The equipped index as read by the last Init; Show compares itemOrder with it to choose
	/// between the on and off buttons.
	/// </summary>
	private int itemInit;
	/// <summary>
	/// Set in Start from the length of levelRequired; Next and Previous wrap with it, so every
	/// per-item array needs at least this many entries.
	/// </summary>
	public static int items;
	/// <summary>
	/// The sign of the coin price picks the payment path: negative means the video or gift path,
	/// zero means the item is priced in diamonds, and a positive value is the coin price.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public bool[] surprise;
	public float[] levelBoost;

	public void Start()
	{
		items = levelRequired.Length;
		for(var i = 0 ; i < levelRequired.Length ; i++)
		{
			// Owned items get their level requirement cleared in memory, so Show and Purchase
			// never gate them by level.
			if(PlayerPrefs.GetInt("Character_Custom_Cloth" + i) == 1)
			{
				levelRequired[i] = 0;
			}
		}
		// Index 0 means no cloth. Both 0 and an unset key, which reads as 0, load the
		// Character/Null texture onto the second skin material.
		if(PlayerPrefs.GetInt("Character_Custom_ClothInit") != 0)
		{
			CharacterManager.characterManager.skin.materials[1].mainTexture = Resources.Load("Character/Cloth/Cloth" + PlayerPrefs.GetInt("Character_Custom_ClothInit"), typeof(Texture2D)) as Texture2D;
		}
		else
		{		
			CharacterManager.characterManager.skin.materials[1].mainTexture = Resources.Load("Character/Null", typeof(Texture2D)) as Texture2D;
		}
		Resources.UnloadUnusedAssets();
	}

	public void Init()
	{
		itemInit = PlayerPrefs.GetInt("Character_Custom_ClothInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}

	public void Next()
	{
		Destroy();
		// Wraps to 1, not 0. With 5 items, index 4 clamps to 5 and then becomes 1, so browsing
		// never lands on the empty slot.
		itemOrder = Mathf.Clamp(itemOrder + 1 , 0 , items);
		if(itemOrder >= items)
		{
			itemOrder = 1;
		}
		Show();
	}

	public void Previous()
	{
		Destroy();
		// Wraps from 1 back to items - 1. With 5 items, 1 becomes 0 and then 4, again skipping
		// index 0.
		itemOrder = Mathf.Clamp(itemOrder - 1 , 0 , items);

		if(itemOrder <= 0)
		{
			itemOrder = items - 1;
		}
		Show();
	}

	public void Purchase()
	{
		// An owned item skips payment and is simply equipped. Otherwise the level parsed from the
		// current-level label must reach levelRequired.
		if(PlayerPrefs.GetInt("Character_Custom_Cloth" + itemOrder) != 1)
		{
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				// If no payment branch matches, for example when coins are too few, nothing is
				// bought, but the analytics call below still runs.
				if(priceCoin[itemOrder] < 0)
				{
					ItemFree();
				}
				else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
				{
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate();
					ItemPurchased();
				}
				else if(priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder])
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
		IDManager.item = "Clothes" + itemOrder.ToString();
		IDManager.Dressing_Analytic();
	}

	/// <summary>
	/// Pays the diamond unlock price to get past the level requirement. With too few diamonds
	/// nothing changes.
	/// </summary>
	public void Unlock()
	{
		if(Loader.diamonds >= priceUnlock[itemOrder])
		{
			//Substract Price
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased();
		}
	}

	public void ButtonOff()
	{
		// Saving index 0 as equipped takes the cloth off. ItemPurchased treats 0 like any other
		// index.
		itemOrder = 0;
		ItemPurchased();
	}

	private void OpenUnlockMenu()
	{
		// Fills the unlock dialog with the no-diamond warning, the required level that Show wrote
		// into its label, and the unlock price with thousands separators.
		if(Loader.diamonds < priceUnlock[itemOrder])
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

	public void ItemPurchased()
	{
		NGUITools.SetActive(Custom.custom.surprise, false);
		// Only on first ownership does the fashion counter rise and the item's boost get added to
		// the stored Level_Boost. Re-equipping an owned item adds nothing.
		if(PlayerPrefs.GetInt("Character_Custom_Cloth" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			if(levelBoost[itemOrder] != 0)
			{
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, 
				                     AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		// Marks the item owned, equips it and clears its new flag, so the Init call below redraws
		// with it as itemInit.
		PlayerPrefs.SetInt("Character_Custom_Cloth" + itemOrder, 1);
		PlayerPrefs.SetInt("Character_Custom_ClothInit", itemOrder);
		PlayerPrefs.SetInt("Notifs_Cloth"+itemOrder, 1);
		levelRequired[itemOrder] = 0;
		LevelManager.GetBoostValue();
		Init();
		AnimationManager.animationManager.Purchase();
	}

	private void ItemFree()
	{
		IDManager.customName = "Cloth";
	}

	private void Destroy()
	{
		Resources.UnloadUnusedAssets();
	}

	private void Show()
	{
		// The texture is swapped before the widgets are set, so items that are not yet owned can
		// still be previewed.
		if(itemOrder != 0)
		{
			CharacterManager.characterManager.skin.materials[1].mainTexture = Resources.Load("Character/Cloth/Cloth" + itemOrder, typeof(Texture2D)) as Texture2D;
		}
		else
		{		
			CharacterManager.characterManager.skin.materials[1].mainTexture = Resources.Load("Character/Null", typeof(Texture2D)) as Texture2D;
		}
		Resources.UnloadUnusedAssets();

		if(PlayerPrefs.GetInt("Character_Custom_Cloth" + itemOrder) == 0)
		{
			// The gift widget is for video items. The no-coin warning shows when the coin price is
			// above the balance, and the no-diamond warning shows otherwise when diamonds fall
			// short.
			if(priceCoin[itemOrder] < 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin , false);
				NGUITools.SetActive(Custom.custom.customNoDiamond , false);
				NGUITools.SetActive(Custom.custom.customGift , true);
			}
			else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin , true);
				NGUITools.SetActive(Custom.custom.customNoDiamond , false);
				NGUITools.SetActive(Custom.custom.customGift , false);
			}
			else if(Loader.diamonds < priceDiamond[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.customNoCoin , false);
				NGUITools.SetActive(Custom.custom.customNoDiamond , true);
				NGUITools.SetActive(Custom.custom.customGift , false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.customNoCoin , false);
				NGUITools.SetActive(Custom.custom.customNoDiamond , false);
				NGUITools.SetActive(Custom.custom.customGift , false);
			}

			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton , true);

			if(levelBoost[itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu , true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu , false);
			}

			if(priceCoin[itemOrder] < 0)
			{
				Custom.custom.priceLabel.text = Localization.Get("Watch the video");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			}
			else if(priceCoin[itemOrder] == 0)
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

			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}

			// The new label shows once per item: the flag is set the first time the item is
			// reachable, and the cloth notifications are refreshed.
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Cloth" + itemOrder) == 0)
			{
				Custom.custom.itemNewLabel.enabled = true;
				PlayerPrefs.SetInt("Notifs_Cloth"+itemOrder, 1);
				NotifsManager.notifs.InitClothNotifs();
			}
			else
			{
				Custom.custom.itemNewLabel.enabled = false;
			}
			
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);

			// The surprise widget stays up only for surprise items whose level requirement is not
			// yet met.
			if(surprise[itemOrder] == false || int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.surprise, true);
			}
		}
		else
		{
			NGUITools.SetActive(Custom.custom.surprise, false);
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
			// The boost menu stays up while the animation plays, because ItemPurchased starts that
			// animation just before Init calls Show.
			if(Custom.custom.levelBoostAnimation.isPlaying == false)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu , false);
			}

			// The equipped nonzero item gets the on button; every other owned item, index 0
			// included, gets the off button.
			if(itemOrder == itemInit && itemOrder != 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if(itemOrder == 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
		}
	}
}
