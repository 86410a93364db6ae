/*
 * Runs a shop carousel for room lamp variants: it keeps one preview prefab under Parent, steps
 * through variant indices and sets the shared Custom.custom widgets to the price, level
 * requirement and ownership of the shown index. Ownership, the chosen index and a seen flag for
 * each index live in PlayerPrefs keys ending in the index. Purchase, Unlock and ButtonOff all
 * finish in ItemPurchased, which writes those keys and calls Init, whose Destroy and then Show
 * rebuild the preview and widgets. items is set only by Create, so Next and Previous depend on it
 * having run.
 */
using UnityEngine;

public class RoomLamp : MonoBehaviour {

	/// <summary>
	/// Index on display, static so every RoomLamp instance shares it; once items is 2 or more, Next
	/// and Previous skip 0, which is then reached only through Init or ButtonOff.
	/// </summary>
	public static int itemOrder;
	int itemInit;

	public GameObject Parent;
	GameObject Prefab;

	/// <summary>
	/// Set from levelRequired.Length; the five arrays below are all indexed by itemOrder, so each
	/// needs at least this many entries.
	/// </summary>
	public static int items;

	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	
	/// <summary>
	/// The null check keeps a repeat call from stacking a second preview under Parent.
	/// </summary>
	public void Create() {
		items = levelRequired.Length;
		
		if(Prefab == null) {
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Lamp/Lamp_" + PlayerPrefs.GetInt("Room_Custom_LampInit")) as GameObject);		
		}
	}

	public void Init() {
		itemInit = PlayerPrefs.GetInt("Room_Custom_LampInit");
		itemOrder = itemInit;
		
		Destroy();
		Show();
	}

	public void Next() {
		Destroy();
		
		// With items = 5, index 4 goes to 5, which wraps to 1, so the cycle runs 1 to 4 and skips
		// index 0.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if(itemOrder >= items) {
			itemOrder = 1;
			}
		
		Show();
	}
	
	public void Previous() {
		Destroy();
		
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if(itemOrder <= 0) {
			itemOrder = items - 1;
			}
		
		Show();
	}
	
	public void Purchase() {
		// An owned index skips every check and goes straight to ItemPurchased, which makes it the
		// saved choice again.
		if(PlayerPrefs.GetInt("Room_Custom_Lamp" + itemOrder) != 1) {


			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {

				// A negative coin price marks a free video item, and ItemFree makes no purchase
				// itself. A zero coin price skips the coin branch and charges diamonds. A positive
				// coin price is paid in coins only.
				if(priceCoin[itemOrder] < 0) {
					ItemFree();
				} else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate();
					ItemPurchased();
				} else if(priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder]) {
					Loader.diamondsSubstract = priceDiamond[itemOrder];
					Loader.DiamondsImmediate();
					ItemPurchased();
				}
			} else {
				OpenUnlockMenu();
			}
		} else  {
			ItemPurchased();
		}
		
		IDManager.item = "RoomLamp" + itemOrder.ToString();
		IDManager.Dressing_Analytic();
	}
	
	/// <summary>
	/// Pays priceUnlock in diamonds with no level check; with too few diamonds nothing changes.
	/// </summary>
	public void Unlock() {
		if(Loader.diamonds >= priceUnlock[itemOrder]) {
		
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			
			ItemPurchased();
		}
	}
	
	/// <summary>
	/// Index 0 goes through the normal purchase path, so it is saved as owned and chosen, and on
	/// the first call it adds 1 to homeDesigner and levelBoost[0] to the boost.
	/// </summary>
	public void ButtonOff() {
		itemOrder = 0;
		
		ItemPurchased();
	}
	
	/// <summary>
	/// Purchase calls this only when the level is too low, and in that case Show has already
	/// written the current index's requirement into levelRequiredLabel, which is copied here.
	/// </summary>
	void OpenUnlockMenu() {
		if(Loader.diamonds < priceUnlock[itemOrder]) {
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
	
		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}
	
	public void ItemPurchased() {
		// The reward runs once per index, while its owned key is still 0: a boost of 2.5 plus a
		// levelBoost of 0.5 saves 3.
		if(PlayerPrefs.GetInt("Room_Custom_Lamp" + itemOrder) == 0) {
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			
			if(levelBoost[itemOrder] != 0) {
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		// These keys are written before Init because Show reads them to pick the owned layout and
		// the on button.
		PlayerPrefs.SetInt("Room_Custom_Lamp" + itemOrder, 1);
		PlayerPrefs.SetInt("Room_Custom_LampInit", itemOrder);
		
		PlayerPrefs.SetInt("Room_Notifs_Lamp" + itemOrder, 1);
		
		LevelManager.GetBoostValue();
		Init();
		AnimationManager.animationManager.Purchase();
	}
	
	void ItemFree() {
		IDManager.customName = "RoomLamp";
	}

	public void Destroy() {
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}
	
	void Show() {

		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Lamp/Lamp_" + itemOrder) as GameObject);
		
		if(PlayerPrefs.GetInt("Room_Custom_Lamp" + itemOrder) == 0) {


			// At most one warning shows: a coin price of 500 with 300 coins shows no-coin; a coin
			// price of 0 with fewer diamonds than priceDiamond shows no-diamond.
			if(priceCoin[itemOrder] < 0) {
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			} else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			} else if(Loader.diamonds < priceDiamond[itemOrder]) {
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, true);
				NGUITools.SetActive(Custom.custom.customGift, false);
			} else {
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}

			
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);
			
			if(levelBoost[itemOrder] != 0) {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
			} else {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			
			
			if(priceCoin[itemOrder] < 0) {
				Custom.custom.priceLabel.text = Localization.Get("Watch the video", true);
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			} else if(priceCoin[itemOrder] == 0) {
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");				
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			} else {
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			} else {
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			
			
			
			// Writing the seen key here makes the new label appear only the first time an index is
			// shown at a reachable level.
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Room_Notifs_Lamp" + itemOrder) == 0) {
				PlayerPrefs.SetInt("Room_Notifs_Lamp" + itemOrder, 1);
				NotifsManager.notifs.InitLampRoomNotifs();
				Custom.custom.itemNewLabel.enabled = true;
			} else {
				Custom.custom.itemNewLabel.enabled = false;
			}
			
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
		} else {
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
			
			// ItemPurchased starts the boost animation and then reaches this code through Init, so
			// the menu is left up until that animation stops.
			if(!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			
			// Among owned indices, the saved non-zero choice gets the on button, index 0 gets
			// neither, and any other gets the off button.
			if(itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			} else if(itemOrder == 0) {// if item is 0, we don't need do anything
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, false);
			} else {
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
		}
	}
}
