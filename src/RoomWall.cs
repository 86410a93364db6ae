/*
 * Runs the screen where the player browses, buys and places room walls. It previews by
 * instantiating a wall prefab under Parent instead of swapping a texture. Create must run first:
 * it sets the static item count and spawns the equipped wall once. Each redraw destroys the
 * current prefab before Show adds the one for itemOrder, so wall instances don't pile up.
 * Ownership, the equipped wall and the new-item flags are stored in PlayerPrefs under Room_ keys,
 * by index.
 */
using UnityEngine;

public class RoomWall : MonoBehaviour
{
	public static int itemOrder;
	private int itemInit;
	public GameObject Parent;
	/// <summary>
	/// The wall instance now shown. Destroy removes it and Show replaces it.
	/// </summary>
	private GameObject Prefab;
	public static int items;
	/// <summary>
	/// A negative coin price means the video path, zero means the wall is priced in diamonds, and a
	/// positive value is the coin price. All arrays are indexed by itemOrder.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;

	public void Create()
	{
		// items is set only here, so Next and Previous depend on Create having run. The null check
		// stops repeated calls from spawning a second wall.
		items = levelRequired.Length;
		if(Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Wall/Wall_" + PlayerPrefs.GetInt("Room_Custom_WallInit")) as GameObject);
		}
	}

	public void Init()
	{
		itemInit = PlayerPrefs.GetInt("Room_Custom_WallInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}

	public void Next()
	{
		Destroy();
		// Wraps from the last wall to 1, and Previous wraps from 1 to items - 1, so browsing skips
		// index 0.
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
		itemOrder = Mathf.Clamp(itemOrder - 1 , 0 , items);

		if(itemOrder <= 0)
		{
			itemOrder = items - 1;
		}
		Show();
	}

	public void Purchase()
	{
		// An owned wall is simply equipped. Otherwise the level gate applies, then payment by the
		// sign of priceCoin, with the same branches Show uses for its warnings.
		if(PlayerPrefs.GetInt("Room_Custom_Wall" + itemOrder) != 1)
		{
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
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
		IDManager.item = "RoomWall" + itemOrder.ToString();
		IDManager.Dressing_Analytic();
	}

	public void Unlock()
	{
		// Pays the diamond unlock price to get past the level requirement.
		if(Loader.diamonds >= priceUnlock[itemOrder])
		{
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased();
		}
	}

	public void ButtonOff()
	{
		// Takes the wall off by saving index 0 as the equipped wall.
		itemOrder = 0;
		ItemPurchased();
	}

	private void OpenUnlockMenu()
	{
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
		// Only first ownership raises the homeDesigner counter and adds the wall's boost to the
		// stored Level_Boost.
		if(PlayerPrefs.GetInt("Room_Custom_Wall" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			if(levelBoost[itemOrder] != 0)
			{
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, 
				                     AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		PlayerPrefs.SetInt("Room_Custom_Wall" + itemOrder, 1);
		PlayerPrefs.SetInt("Room_Custom_WallInit", itemOrder);
		PlayerPrefs.SetInt("Room_Notifs_Wall"+itemOrder, 1);
		LevelManager.GetBoostValue();
		Init();
		AnimationManager.animationManager.Purchase();
	}

	private void ItemFree()
	{
		IDManager.customName = "RoomWall";
	}

	public void Destroy()
	{
		// Next, Previous and Init call this before Show, so the old wall instance is removed
		// before the new one is added.
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}

	private void Show()
	{
		// Previews the wall at itemOrder even when it is not owned.
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Wall/Wall_" + itemOrder) as GameObject);
		if(PlayerPrefs.GetInt("Room_Custom_Wall" + itemOrder) == 0)
		{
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

			// The new label shows once per wall: on first reach its flag is set and the wall
			// notifications are refreshed.
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Room_Notifs_Wall" + itemOrder) == 0)
			{
				PlayerPrefs.SetInt("Room_Notifs_Wall"+itemOrder, 1);
				NotifsManager.notifs.InitWallRoomNotifs();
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
			// The boost menu stays up while the purchase animation started in ItemPurchased plays.
			if(Custom.custom.levelBoostAnimation.isPlaying == false)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu , false);
			}

			// The equipped nonzero wall gets the on button, index 0 hides both buttons, and any
			// other owned wall gets the off button.
			if(itemOrder == itemInit && itemOrder != 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if(itemOrder == 0)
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
