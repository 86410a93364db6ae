/*
 * Drives the glasses picker of the dressing screen by keeping one instance of the chosen glasses
 * prefab under parent. Start creates the saved instance. Init, Next and Previous move the static
 * index itemOrder through parallel price, level, surprise and boost arrays. Each move calls
 * Destroy, which removes the current instance, and then Show, which adds the new one and draws the
 * shop widgets on Custom.custom. Purchase and Unlock pay through Loader, and ItemPurchased saves
 * ownership and the selection to PlayerPrefs before Init redraws.
 */
using UnityEngine;

/// <summary>
/// Dressing glasses.
/// </summary>
public class DressingGlasses : MonoBehaviour {
	
	// The order.
	public static int itemOrder;
	// The init save.
	private int itemInit;
	// GameObject prefab.
	private GameObject prefab;
	// Items count.
	public static int items;
	/// <summary>
	/// Every glasses instance is added as a child of this object.
	/// </summary>
	public GameObject parent;
	// The price coin.
	public int[] priceCoin;
	// The price diamond.
	public int[] priceDiamond;
	// The price unlock.
	public int[] priceUnlock;
	// The level required.
	public int[] levelRequired;
	// Show the surprise marker for the item.
	public bool[] surprise;
	// The level bonus.
	public float[] levelBoost;

	// Use this for initialization
	public void Start () {

		// All the arrays below are indexed by itemOrder, so each needs at least
		// levelRequired.Length entries.
		items = levelRequired.Length;

		// Owned items get a required level of 0, so the level checks always pass for them.
		for(int i = 0; i < levelRequired.Length; i++)
			if(PlayerPrefs.GetInt ("Character_Custom_Glass" + i) == 1){
				levelRequired[i] = 0;
			}

		// Adds the saved glasses (Glass0 if nothing was saved) only when no instance exists yet.
		if(prefab == null) {
			prefab = NGUITools.AddChild(parent, Resources.Load("Character/Glass/Glass" + PlayerPrefs.GetInt ("Character_Custom_GlassInit")) as GameObject);
		}

	}
	
	// Init this instance.
	public void Init () {
		// Init the last save selected.
		itemInit = PlayerPrefs.GetInt ("Character_Custom_GlassInit");
		// Set order to the last save selected.
		itemOrder = itemInit;
		// The old instance must be destroyed before Show adds the next one, or two pairs would
		// stay attached to parent.
		Destroy ();
		Show ();
	}

	// Apply the next item.
	public void Next () {
		Destroy ();
		// Past the end the index wraps to 1, so with items = 5 the index 4 becomes 1 and index 0
		// is never reached this way.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		if(itemOrder >= items)
			itemOrder = 1;
		Show ();
	}
	
	// Apply the previous item.
	public void Previous () {
		Destroy ();
		// From 1 the index drops to 0 and wraps to items - 1, again skipping 0.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		if(itemOrder <= 0)
			itemOrder = items - 1;
		Show ();
	}
	
	// user purchase the item.
	public void Purchase () {

		// Already owned items are just re-saved as the selection.
		if(PlayerPrefs.GetInt ("Character_Custom_Glass" + itemOrder) != 1){
			
			if(int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){
				
				// A negative coin price means a video item and a zero coin price means a diamond
				// item. With too small a balance nothing is bought.
				if(priceCoin[itemOrder] < 0){
					ItemFree();
				}
				else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate ();
					ItemPurchased();
				}else if(priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder]) {
					Loader.diamondsSubstract = priceDiamond[itemOrder];
					Loader.DiamondsImmediate ();
					ItemPurchased();
				}
				
			}else{
				
				OpenUnlockMenu();
				
			}
			
		}else{
			
			ItemPurchased();
			
		}

		// Sent on every press, whether or not anything was bought.
		IDManager.item = "Glasses" + itemOrder.ToString();
		IDManager.Dressing_Analytic ();
	}

	// user unlock the item.
	public void Unlock () {
		
		// Pays priceUnlock in diamonds instead of meeting the level.
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			ItemPurchased ();
		}
		
	}

	// Buttons off.
	public void ButtonOff () {
		// Selecting index 0 goes through the normal purchase path, so it is saved as the
		// selection.
		itemOrder = 0;
		ItemPurchased ();
		
	}
	
	// open the unlock menu.
	private void OpenUnlockMenu () {
		
		if(Loader.diamonds < priceUnlock[itemOrder]){
		NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		}else{
		NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}

		// Reuses the level text that Show wrote, which happens only when the level is not met.
		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
		
	}

	// user purchased the item.
	public void ItemPurchased(){
		// Hides the surprise marker before the redraw, which Show does not do for owned items.
		NGUITools.SetActive (Custom.custom.surprise, false);
		if(PlayerPrefs.GetInt ("Character_Custom_Glass" + itemOrder) == 0){
			// Only the first purchase, while the pref is still 0, adds to the fashion count and
			// Level_Boost.
			PlayerPrefs.SetInt ("fashion", PlayerPrefs.GetInt ("fashion") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

			if(levelBoost[itemOrder] != 0){
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		// Saves ownership, the selection and the seen notification. Init below reads the selection
		// back, so it has to follow these writes.
		PlayerPrefs.SetInt ("Character_Custom_Glass" + itemOrder, 1);
		PlayerPrefs.SetInt ("Character_Custom_GlassInit", itemOrder);
		PlayerPrefs.SetInt ("Notifs_Glass" + itemOrder, 1);

		levelRequired [itemOrder] = 0;
		
		LevelManager.GetBoostValue ();
		Init ();
		AnimationManager.animationManager.Purchase ();
	}
	
	// user select a free item.
	private void ItemFree () {
		
		IDManager.customName = "Glass";
		
	}
	
	// Apply destroy mode.
	private void Destroy () {
		// Removes the shown instance, then frees the prefab assets it no longer uses.
		NGUITools.Destroy (prefab);
		Resources.UnloadUnusedAssets();
	}
	
	// Apply show item mode.
	private void Show () {

		// Index 2, for example, adds Character/Glass/Glass2 under parent.
		prefab = NGUITools.AddChild(parent, Resources.Load("Character/Glass/Glass" + itemOrder) as GameObject);

		if(PlayerPrefs.GetInt ("Character_Custom_Glass" + itemOrder) == 0){

			// The first matching case sets the warning: gift for a video item, no-coin for an
			// unaffordable coin price, otherwise no-diamond for an unaffordable diamond price.
			if(priceCoin[itemOrder] < 0){
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, true);
			}else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.customNoCoin, true);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			}else if(Loader.diamonds < priceDiamond[itemOrder]) {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, true);
				NGUITools.SetActive (Custom.custom.customGift, false);
			}else{
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			}

			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);
			
			if(levelBoost[itemOrder] != 0){
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
			}else{
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			
			// A negative coin price shows the video text, zero shows the diamond price, positive
			// shows the coin price.
			if(priceCoin[itemOrder] < 0){
				Custom.custom.priceLabel.text = Localization.Get("Watch the video", true);
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			}else if(priceCoin[itemOrder] == 0){
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			}else {
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			
			
			if(int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			}else{
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			
			// Flags the item as new once, on the first view with the level met, then notifies
			// NotifsManager.
			if(int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt ("Notifs_Glass" + itemOrder) == 0){
				Custom.custom.itemNewLabel.enabled = true;
				PlayerPrefs.SetInt ("Notifs_Glass" + itemOrder, 1);
				NotifsManager.notifs.InitGlassesNotifs();
			}else{
				Custom.custom.itemNewLabel.enabled = false;
			}
			
			NGUITools.SetActive (Custom.custom.offButton, false);
			NGUITools.SetActive (Custom.custom.onButton, false);

			// The surprise marker shows only for items flagged in surprise whose required level is
			// still above the player's.
			if(!surprise[itemOrder] || int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){
				NGUITools.SetActive (Custom.custom.surprise, false);
			}else{
				NGUITools.SetActive (Custom.custom.surprise, true);
			}
			
		}else{
			NGUITools.SetActive (Custom.custom.surprise, false);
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
			
			// Lets the boost animation started by ItemPurchased finish, since the animation
			// disables its target afterwards.
			if(!Custom.custom.levelBoostAnimation.isPlaying){
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}

			
			// Here index 0 shows the off button, while the saved non-zero selection shows the on
			// button.
			if(itemOrder == itemInit && itemOrder != 0){
			NGUITools.SetActive (Custom.custom.onButton, true);
			NGUITools.SetActive (Custom.custom.offButton, false);
			}else if(itemOrder == 0){
			NGUITools.SetActive (Custom.custom.onButton, false);
			NGUITools.SetActive (Custom.custom.offButton, true);
			}else{
			NGUITools.SetActive (Custom.custom.onButton, false);
			NGUITools.SetActive (Custom.custom.offButton, true);
			}
		}
		
	}
}
