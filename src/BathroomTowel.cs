/*
 * Runs the towel picker of the bathroom customisation screen: it puts one towel prefab from
 * Resources under Parent, lets the player step through the variants, and buys, unlocks or equips
 * the towel on screen. Ownership, the equipped index and a seen flag are stored in PlayerPrefs
 * under keys that end in the item index. The five public arrays are parallel tables read at the
 * static itemOrder. Create must run before browsing because it sets items. Every buy path ends in
 * ItemPurchased, which saves the state and calls Init to rebuild the preview and the shared
 * Custom.custom widgets through Show.
 */
using UnityEngine;

public class BathroomTowel : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares it; it is the index into all five price, level and boost
	/// arrays.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// The equipped index as Init last read it from PlayerPrefs; Show compares against it to choose
	/// between onButton and offButton.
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
	/// Instantiates the saved towel only when no preview exists yet, so repeated calls do not stack
	/// children under Parent.
	/// </summary>
	public void Create ()
	{
		items = levelRequired.Length;

		if (Prefab == null) {
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Bathroom/Towel/Towel_" + PlayerPrefs.GetInt ("Bathroom_Custom_TowelInit")) as GameObject);
		}
	}

	public void Init ()
	{
		itemInit = PlayerPrefs.GetInt ("Bathroom_Custom_TowelInit");
		itemOrder = itemInit;
		Destroy ();
		Show ();
	}

	public void Next ()
	{
		// With items = 5, stepping from 4 gives Clamp(5, 0, 5) = 5, which wraps to 1; browsing
		// never lands on index 0.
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
		// With items = 5, stepping back from 1 gives 0, which wraps to 4.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);

		if (itemOrder <= 0) {
			itemOrder = items - 1;
		} 

		Show ();
	}

	/// <summary>
	/// An owned towel is simply re-equipped. A priced one must pass the level gate. A negative coin
	/// price marks a video item, a positive one is paid in coins, and zero means priceDiamond
	/// applies. When the balance is too low, nothing is bought.
	/// </summary>
	public void Purchase ()
	{
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Towel" + itemOrder) != 1) {         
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

		// Set on every path, including when nothing was bought.
		IDManager.item = "BathroomTowel" + itemOrder.ToString ();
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
	/// Index 0 is reached only here, and saving it as equipped goes through the normal purchase
	/// path.
	/// </summary>
	public void ButtonOff ()
	{
		itemOrder = 0;
		ItemPurchased ();
	}

	/// <summary>
	/// Copies the text that Show wrote into levelRequiredLabel, so Show must already have run for
	/// this itemOrder.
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

	public void ItemPurchased ()
	{
		// Only the first time an index is acquired does it raise homeDesigner and save Level_Boost
		// as LevelManager.boost plus this boost, e.g. 1.5 + 0.5 = 2.
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Towel" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		// These writes must come before Init, which reads the Init key back to decide what to
		// show.
		PlayerPrefs.SetInt ("Bathroom_Custom_Towel" + itemOrder, 1);
		PlayerPrefs.SetInt ("Bathroom_Custom_TowelInit", itemOrder);
		PlayerPrefs.SetInt ("Bathroom_Notifs_Towel" + itemOrder, 1);

		LevelManager.GetBoostValue ();	
		Init ();
		AnimationManager.animationManager.Purchase ();
	}

	void ItemFree ()
	{
		IDManager.customName = "BathroomTowel";
	}

	/// <summary>
	/// Runs before each Show so that only one preview child exists at a time.
	/// </summary>
	public void Destroy ()
	{
		NGUITools.Destroy (Prefab);
		Resources.UnloadUnusedAssets ();
	}

	void Show ()
	{         
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Bathroom/Towel/Towel_" + itemOrder) as GameObject);
					
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Towel" + itemOrder) == 0) {
			// The hint follows the price kind: a gift for video items, the coin warning when a
			// coin price exceeds the coins held, and otherwise the diamond warning when the
			// diamonds are below priceDiamond.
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


			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);	
			} else {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);	
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();

			}				

			// The new-item label appears only the first time an unlocked, unowned towel is shown;
			// setting the key to 1 stops it from appearing again.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Bathroom_Notifs_Towel" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Bathroom_Notifs_Towel" + itemOrder, 1);
				NotifsManager.notifs.InitTowelBathroomNotifs ();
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

			// The equipped towel shows onButton, index 0 shows neither button, and any other owned
			// towel shows offButton.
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
