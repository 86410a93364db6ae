/*
 * Drives the eye picker of the dressing screen by swapping the texture on the character's eye
 * material. Start restores the saved texture. Init, Next and Previous move the static index
 * itemOrder through parallel price, level and boost arrays, and Show draws the shop widgets on
 * Custom.custom for that index. Purchase and Unlock spend coins or diamonds through Loader.
 * ItemPurchased then writes ownership and the selection to PlayerPrefs keys built from the index
 * and calls Init, which reads the selection back and redraws.
 */
using UnityEngine;

/// <summary>
/// Dressing eyes.
/// </summary>
public class DressingEyes : MonoBehaviour {

	// The order.
	public static int itemOrder;
	// The init save.
	private int itemInit;
	// Items count.
	public static int items;
	// The price coin.
	public int[] priceCoin;
	// The price diamond.
	public int[] priceDiamond;
	// The price unlock.
	public int[] priceUnlock;
	// The level required.
	public int[] levelRequired;
	// The level bonus.
	public float[] levelBoost;

	// Use this for initialization
	public void Start () {

		// The item count comes from levelRequired, so priceCoin, priceDiamond, priceUnlock and
		// levelBoost need at least as many entries, because all of them are indexed by the same
		// itemOrder.
		items = levelRequired.Length;

		// An owned item (pref equal to 1) gets a required level of 0, so the level checks in
		// Purchase and Show always pass for it.
		for(int i = 0; i < levelRequired.Length; i++)
			if(PlayerPrefs.GetInt ("Character_Custom_Eyes" + i) == 1){
				levelRequired[i] = 0;
			}

		// GetInt returns 0 for a key never set, so a first run loads Eyes0.
		CharacterManager.characterManager.eyes.materials[0].mainTexture = Resources.Load("Character/Eyes/Eyes" + PlayerPrefs.GetInt ("Character_Custom_EyesInit"), typeof(Texture2D)) as Texture2D;
		Resources.UnloadUnusedAssets();
	}

	// Init this instance.
	public void Init () {
		// Init the last save selected.
		itemInit = PlayerPrefs.GetInt ("Character_Custom_EyesInit");
		// Set order to the last save selected.
		itemOrder = itemInit;
		Destroy ();
		Show ();
	}

	// Apply the next item.
	public void Next () {
		Destroy ();
		// Next wraps past the end to 1, so index 0 is left out of the cycle. With items = 5, index
		// 4 gives Clamp(5,0,5) = 5, which is >= 5, so the index becomes 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		if(itemOrder >= items)
			itemOrder = 1;
		Show ();
	}

	// Apply the previous item.
	public void Previous () {
		Destroy ();
		// Stepping back from 1 gives 0, which wraps to items - 1 (4 when items = 5), so this
		// direction also skips 0.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		if(itemOrder <= 0)
			itemOrder = items - 1;
		Show ();
	}

	// user purchase the item.
	public void Purchase () {

		// Owned items skip payment and go straight to ItemPurchased, which then only re-saves them
		// as the selection.
		if(PlayerPrefs.GetInt ("Character_Custom_Eyes" + itemOrder) != 1){

			// The player's level is read by parsing the text of Loader.levelCurrentLabel.
			if(int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){

				// A negative coin price marks a video item, and ItemFree only records a name,
				// saving nothing. A positive price is paid in coins, and a zero coin price means
				// the item costs priceDiamond diamonds. With too small a balance no branch runs.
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

		// The analytics event is sent on every press, bought or not, for example with the item
		// "Eyes3".
		IDManager.item = "Eyes" + itemOrder.ToString();
		IDManager.Dressing_Analytic ();
	}

	// use unlock the item.
	public void Unlock () {

		// Pays priceUnlock in diamonds without checking the level. With too few diamonds nothing
		// happens.
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			ItemPurchased ();
		}

	}

	// Buttons off .
	public void ButtonOff () {
		// Index 0 is saved as the selection through the same path as any bought item.
		itemOrder = 0;
		ItemPurchased ();

	}

	// Open the unlock menu.
	private void OpenUnlockMenu () {

		if(Loader.diamonds < priceUnlock[itemOrder]){
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		}else{
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}
		
		// Copies the level that Show wrote into levelRequiredLabel, which happens only when the
		// level is not met. Purchase reaches this method only in that same case. 12500 is
		// formatted as 12,500.
		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");

	}

	// user purchased the item.
	public void ItemPurchased(){
		// The fashion count and Level_Boost grow only the first time an item is taken, while its
		// ownership pref is still 0.
		if(PlayerPrefs.GetInt ("Character_Custom_Eyes" + itemOrder) == 0){

			PlayerPrefs.SetInt ("fashion", PlayerPrefs.GetInt ("fashion") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

			if(levelBoost[itemOrder] != 0){
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		// Saving the notification as seen keeps the new label from showing for this item later.
		PlayerPrefs.SetInt ("Character_Custom_Eyes" + itemOrder, 1);
		PlayerPrefs.SetInt ("Character_Custom_EyesInit", itemOrder);
		PlayerPrefs.SetInt ("Notifs_Eyes" + itemOrder, 1);

		levelRequired [itemOrder] = 0;

		LevelManager.GetBoostValue ();
		// Init must come after the saves above, since it reads Character_Custom_EyesInit back and
		// redraws through Show's owned branch.
		Init ();
		AnimationManager.animationManager.Purchase ();
	}

	// user select a free item.
	private void ItemFree () {

		IDManager.customName = "Eyes";

	}

	// Apply destroy mode.
	private void Destroy () {
		// Eyes are only a texture, so nothing is destroyed here; unreferenced assets are released.
		Resources.UnloadUnusedAssets();
	}

	// Apply show item mode.
	private void Show () {

		// Index 3, for example, loads Character/Eyes/Eyes3, and the replaced texture is then
		// released.
		CharacterManager.characterManager.eyes.materials[0].mainTexture = Resources.Load("Character/Eyes/Eyes" + itemOrder, typeof(Texture2D)) as Texture2D;
		Resources.UnloadUnusedAssets();

		if(PlayerPrefs.GetInt ("Character_Custom_Eyes" + itemOrder) == 0){

			// The first matching case picks the warning. A video item shows the gift, a coin price
			// above the balance shows no-coin, and otherwise a diamond price above the balance
			// shows no-diamond.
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
			
			// Uses the same coin-price encoding as Purchase: negative shows the video text and
			// gift icon, zero shows the diamond price, positive shows the coin price.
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
			
			// The new label shows only the first time a reachable item is viewed, because the pref
			// is set to 1 right away.
			if(int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt ("Notifs_Eyes" + itemOrder) == 0){
				Custom.custom.itemNewLabel.enabled = true;
				PlayerPrefs.SetInt ("Notifs_Eyes" + itemOrder, 1);
				NotifsManager.notifs.InitEyesNotifs();
			}else{
				Custom.custom.itemNewLabel.enabled = false;
			}

			NGUITools.SetActive (Custom.custom.offButton, false);
			NGUITools.SetActive (Custom.custom.onButton, false);
			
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
			
			// ItemPurchased starts the boost animation and then reaches this line through Init.
			// Waiting here lets the animation finish, and it disables its target once played.
			if(!Custom.custom.levelBoostAnimation.isPlaying){
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}


			// Next and Previous leave itemInit, the saved selection, unchanged. The on button
			// marks that selection, and it is also shown for index 0.
			if(itemOrder == itemInit && itemOrder != 0){
			NGUITools.SetActive (Custom.custom.onButton, true);
			NGUITools.SetActive (Custom.custom.offButton, false);
			}else if(itemOrder == 0){
			NGUITools.SetActive (Custom.custom.onButton, true);
			NGUITools.SetActive (Custom.custom.offButton, false);
			}else{
			NGUITools.SetActive (Custom.custom.onButton, false);
			NGUITools.SetActive (Custom.custom.offButton, true);
			}

		}

	}


}
