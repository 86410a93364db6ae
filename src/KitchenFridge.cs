/*
 * Lets the player browse, buy, unlock and equip fridge variants in the kitchen customisation
 * screen, using the same flow as the bathroom pickers. Show draws a Resources prefab under Parent
 * and sets the shared Custom.custom price, warning and button widgets from the PlayerPrefs keys
 * for the current index. ItemPurchased is the single place where ownership and the equipped index
 * are saved. It calls Init afterwards, which discards the preview and rebuilds it from the saved
 * index. The static itemOrder and items are shared by every instance of this class.
 */
using UnityEngine;

public class KitchenFridge : MonoBehaviour
{
	public static int itemOrder;
	/// <summary>
	/// Holds the saved equipped index so that Show can tell the equipped fridge from other owned
	/// ones.
	/// </summary>
	int itemInit;
	public GameObject Parent;
	GameObject Prefab;
	public static int items;
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;

	/// <summary>
	/// Must run before Next or Previous, because they wrap against the items count set here.
	/// </summary>
	public void Create ()
	{
		items = levelRequired.Length;

		if (Prefab == null) {
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Kitchen/Fridge/Fridge_" + PlayerPrefs.GetInt ("Kitchen_Custom_FridgeInit")) as GameObject);
		}
	}

	public void Init ()
	{
		itemInit = PlayerPrefs.GetInt ("Kitchen_Custom_FridgeInit");
		itemOrder = itemInit;
		Destroy ();
		Show ();
	}

	public void Next ()
	{
		// Clamp caps the index at items, and the check then wraps it to 1, so index 0 is left out
		// of browsing.
		Destroy ();
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);

		if (itemOrder >= items) {
			itemOrder = 1;
		} 

		Show ();
	}

	public void Previous ()
	{
		Destroy ();
		// Clamp floors the index at 0, which then wraps to the last index, e.g. with items = 6
		// from 1 to 5.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);

		if (itemOrder <= 0) {
			itemOrder = items - 1;
		} 

		Show ();
	}

	/// <summary>
	/// Tries to acquire the fridge on screen. A zero coin price switches the charge to diamonds,
	/// and a negative price marks a video item.
	/// </summary>
	public void Purchase ()
	{
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Fridge" + itemOrder) != 1) {         
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				if (priceCoin [itemOrder] < 0) {//Watch Video
					ItemFree ();
				} else if (Loader.coins >= priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
					Loader.coinsSubstract = priceCoin [itemOrder];
					Loader.CoinsImmediate ();	
					ItemPurchased ();
				} else if (priceCoin [itemOrder] == 0 && Loader.diamonds >= priceDiamond [itemOrder]) {
					Loader.diamondsSubstract = priceDiamond [itemOrder];
					Loader.DiamondsImmediate ();	
					ItemPurchased ();
				} 
			} else {
				OpenUnlockMenu ();
			}
		} else {
			ItemPurchased ();
		}

		// The analytics item name includes the index, e.g. "KitchenFridge3".
		IDManager.item = "KitchenFridge" + itemOrder.ToString ();
		IDManager.Dressing_Analytic ();
	}

	public void Unlock ()
	{									
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();	
			ItemPurchased ();
		} 
	}

	/// <summary>
	/// Sets index 0 as equipped through the regular purchase path.
	/// </summary>
	public void ButtonOff ()
	{
		itemOrder = 0;
		ItemPurchased ();
	}

	/// <summary>
	/// The diamond warning shows when the diamonds held are below priceUnlock. The level text is
	/// copied from what Show wrote for this index.
	/// </summary>
	void OpenUnlockMenu ()									
	{
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}

		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");

	}

	/// <summary>
	/// Records ownership of the current index and equips it, then refreshes boosts and the preview.
	/// </summary>
	public void ItemPurchased ()
	{
		// The first acquisition adds one to homeDesigner and saves the old boost plus levelBoost;
		// with a zero boost, the animation is skipped.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Fridge" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		// The Init key must be written before Init below reads it back.
		PlayerPrefs.SetInt ("Kitchen_Custom_Fridge" + itemOrder, 1);
		PlayerPrefs.SetInt ("Kitchen_Custom_FridgeInit", itemOrder);

		PlayerPrefs.SetInt ("Kitchen_Notifs_Fridge" + itemOrder, 1);
		LevelManager.GetBoostValue ();	
		Init ();
		AnimationManager.animationManager.Purchase ();
	}

	void ItemFree ()
	{
		IDManager.customName = "KitchenFridge";
	}

	/// <summary>
	/// Releases the current preview and asks Unity to unload assets that are no longer referenced,
	/// before the next prefab is loaded.
	/// </summary>
	public void Destroy ()
	{
		NGUITools.Destroy (Prefab);
		Resources.UnloadUnusedAssets ();
	}

	void Show ()
	{         
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Kitchen/Fridge/Fridge_" + itemOrder) as GameObject);

		// A zero ownership flag means the fridge is not owned, so the price and purchase widgets
		// are shown.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Fridge" + itemOrder) == 0) {
			if (priceCoin [itemOrder] < 0) {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, true);
			} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.customNoCoin, true);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			} else if (Loader.diamonds < priceDiamond [itemOrder]) {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, true);
				NGUITools.SetActive (Custom.custom.customGift, false);
			} else {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);	
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);	
				NGUITools.SetActive (Custom.custom.customGift, false);	
			}			



			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);	

			if (levelBoost [itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);	
				Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder].ToString ();

			} else {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);	
			}

			if (priceCoin [itemOrder] < 0) {//Watch Video
				Custom.custom.priceLabel.text =  Localization.Get("Watch the video",true); 
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			} else if (priceCoin [itemOrder] == 0) {
				Custom.custom.priceLabel.text = priceDiamond [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			} else {
				Custom.custom.priceLabel.text = priceCoin [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}			


			// Below the required level, the lock button shows that level, which OpenUnlockMenu
			// later copies.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);	
			} else {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);	
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();

			}				

			// The new label is shown only on the first qualifying view, because the seen key is
			// set to 1 here.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Kitchen_Notifs_Fridge" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Kitchen_Notifs_Fridge" + itemOrder, 1);
				NotifsManager.notifs.InitFridgeKitchenNotifs ();
				Custom.custom.itemNewLabel.enabled = true;

			} else {
				Custom.custom.itemNewLabel.enabled = false;
			}

			NGUITools.SetActive (Custom.custom.offButton, false);	
			NGUITools.SetActive (Custom.custom.onButton, false);	

		} else {
			Custom.custom.priceLabel.enabled = false;
			NGUITools.SetActive (Custom.custom.purchaseButton, false);	
			Custom.custom.itemNewLabel.enabled = false;
			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;	
			Custom.custom.giftIcon.enabled = false;	
			NGUITools.SetActive (Custom.custom.levelRequiredButton, false);	
			NGUITools.SetActive (Custom.custom.customNoDiamond, false);	
			NGUITools.SetActive (Custom.custom.customNoCoin, false);
			NGUITools.SetActive (Custom.custom.customGift, false);	
			if (!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);	
			}

			// An owned fridge shows onButton when it is the equipped one, neither button at index
			// 0, and offButton otherwise.
			if (itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive (Custom.custom.onButton, true);	
				NGUITools.SetActive (Custom.custom.offButton, false);	
			} else if (itemOrder == 0) {
				NGUITools.SetActive (Custom.custom.onButton, false);	
				NGUITools.SetActive (Custom.custom.offButton, false);	
			} else {
				NGUITools.SetActive (Custom.custom.onButton, false);	
				NGUITools.SetActive (Custom.custom.offButton, true);	
			}

		}
	}
}
