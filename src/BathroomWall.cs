/*
 * Handles the wall choice of the bathroom customisation screen, mirroring the towel picker with
 * its own Resources path and PlayerPrefs keys. A single preview instance under Parent is rebuilt
 * on each step. The static itemOrder indexes the parallel price, level and boost arrays. Purchase,
 * Unlock and ButtonOff all end in ItemPurchased, which writes the ownership, equipped and seen
 * keys and then calls Init so Show redraws the shared Custom.custom widgets from the saved state.
 * Because Next and Previous wrap against items, Create has to run before them.
 */
using UnityEngine;

public class BathroomWall : MonoBehaviour
{
	public static int itemOrder;
	int itemInit;
	public GameObject Parent;
	GameObject Prefab;
	/// <summary>
	/// The number of variants, taken from levelRequired.Length; the other arrays are expected to be
	/// at least this long.
	/// </summary>
	public static int items;
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;

	public void Create ()
	{
		items = levelRequired.Length;

		if (Prefab == null) {
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Bathroom/Wall/Wall_" + PlayerPrefs.GetInt ("Bathroom_Custom_WallInit")) as GameObject);
		}
	}

	/// <summary>
	/// Realigns both itemInit and itemOrder with the saved equipped wall, then swaps in its
	/// preview.
	/// </summary>
	public void Init ()
	{
		itemInit = PlayerPrefs.GetInt ("Bathroom_Custom_WallInit");
		itemOrder = itemInit;
		Destroy ();
		Show ();
	}

	public void Next ()
	{
		Destroy ();
		// The wrap sends the index back to 1 rather than 0, e.g. with items = 4, Next from 3 shows
		// 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);

		if (itemOrder >= items) {
			itemOrder = 1;
		} 

		Show ();
	}

	public void Previous ()
	{
		Destroy ();
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);

		// Stepping back from 1 lands on the last index, items - 1.
		if (itemOrder <= 0) {
			itemOrder = items - 1;
		} 

		Show ();
	}

	/// <summary>
	/// The level is read by parsing the text of the displayed level label. If the level is too low,
	/// the unlock menu is filled instead of charging anything.
	/// </summary>
	public void Purchase ()
	{
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Wall" + itemOrder) != 1) {         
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

		IDManager.item = "BathroomWall" + itemOrder.ToString ();
		IDManager.Dressing_Analytic ();
	}

	/// <summary>
	/// Pays priceUnlock in diamonds to skip the level requirement, then follows the same
	/// ItemPurchased path as a normal purchase.
	/// </summary>
	public void Unlock ()
	{									
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();	
			ItemPurchased ();
		} 
	}

	public void ButtonOff ()
	{
		itemOrder = 0;
		ItemPurchased ();
	}

	void OpenUnlockMenu ()									
	{
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}

		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		// "#,##0" groups thousands, e.g. 12500 is shown as "12,500" with the current culture's
		// separator.
		Loader.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");

	}

	/// <summary>
	/// Shared by buying, unlocking, re-equipping an owned wall and ButtonOff; it always makes
	/// itemOrder the equipped wall.
	/// </summary>
	public void ItemPurchased ()
	{
		// A nonzero flag means the wall was counted before, so the counter and boost are not added
		// twice.
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Wall" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		PlayerPrefs.SetInt ("Bathroom_Custom_Wall" + itemOrder, 1);
		PlayerPrefs.SetInt ("Bathroom_Custom_WallInit", itemOrder);

		PlayerPrefs.SetInt ("Bathroom_Notifs_Wall" + itemOrder, 1);
		LevelManager.GetBoostValue ();	
		Init ();
		AnimationManager.animationManager.Purchase ();
	}

	/// <summary>
	/// For a video item this only records the category name; no ownership key is written here.
	/// </summary>
	void ItemFree ()
	{
		IDManager.customName = "BathroomWall";
	}

	public void Destroy ()
	{
		NGUITools.Destroy (Prefab);
		Resources.UnloadUnusedAssets ();
	}

	void Show ()
	{         
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Bathroom/Wall/Wall_" + itemOrder) as GameObject);

		// Unowned branch: fills the warning hint, price label, boost badge, level lock and
		// new-item flag.
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Wall" + itemOrder) == 0) {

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

			// Same three price kinds as Purchase: the localised video text with the gift icon, a
			// diamond price, or a coin price.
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


			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);	
			} else {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);	
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();

			}				

			// The first time an unlocked wall is viewed, its seen key is set and the notification
			// manager is informed.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Bathroom_Notifs_Wall" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Bathroom_Notifs_Wall" + itemOrder, 1);
				NotifsManager.notifs.InitWallBathroomNotifs ();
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
			// The boost badge stays up while the purchase animation started in ItemPurchased is
			// still playing.
			if (!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);	
			}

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
