/*
 * Runs the hat page of the character shop: it previews one hat at a time, shows its price and lock
 * state, and equips it. The inspector arrays are indexed by hat number. PlayerPrefs keeps an owned
 * flag per hat, the equipped hat and a seen-once flag. Start spawns the equipped hat, and Init
 * resets browsing to it. Next and Previous cycle through the hats, each calling Destroy and then
 * Show. Purchase, Unlock and ButtonOff grant hats through ItemPurchased, which saves the hat,
 * equips it and redraws the page through Init.
 */
using UnityEngine;

public class DressingHat : MonoBehaviour
{

	/// <summary>
	/// Index of the hat being previewed. It is static, so it is shared by every instance, and Show,
	/// Purchase and ItemPurchased all read it.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// The equipped hat as read by Init. Show compares itemOrder with it to choose between the on
	/// and off buttons.
	/// </summary>
	int itemInit;
	/// <summary>
	/// The preview instance under parent. It is replaced on every change of hat.
	/// </summary>
	private GameObject prefab;
	/// <summary>
	/// Set to levelRequired.Length, so every other per-item array must be at least this long.
	/// </summary>
	public static int items;

	public GameObject parent;
	/// <summary>
	/// A negative price marks a video or gift item; zero means the hat is priced in diamonds
	/// instead.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	/// <summary>
	/// The diamond price for skipping the level requirement.
	/// </summary>
	public int[] priceUnlock;
	public int[] levelRequired;
	public bool[] surprise;
	/// <summary>
	/// Added to the saved Level_Boost the first time the hat is acquired.
	/// </summary>
	public float[] levelBoost;

  public void  Start (){
		items = levelRequired.Length;

		for (int i = 0; i < levelRequired.Length; i++) 
		{
			// Any index whose "Character_Custom_Hat" + i key is 1 has its level lock cleared.
			if (PlayerPrefs.GetInt("Character_Custom_Hat" + i) == 1) 
			{
				levelRequired [i] = 0;
			}
		}

		// Spawns the equipped hat only on the first Start. With no saved key, GetInt returns 0, so
		// Hat0 loads.
		if(prefab == null)
		{
			prefab = NGUITools.AddChild(parent, Resources.Load("Character/Hat/Hat" + PlayerPrefs.GetInt("Character_Custom_HatInit")) as GameObject);
		}
	}
	
  /// <summary>
  /// Re-reading the saved index also resets browsing to the equipped hat after a purchase.
  /// </summary>
  public void  Init (){
		itemInit = PlayerPrefs.GetInt("Character_Custom_HatInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}
	
  public void  Next (){
		Destroy();
		// Stepping past the end wraps to 1, not 0: with items 5, itemOrder 4 clamps to 5, which is
		// at least items, so it becomes 1.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if (itemOrder >= items)
		{
			itemOrder = 1;
		}		
		Show();
	}
	
  public void  Previous (){
		Destroy();
		// From hat 1 the index reaches 0 and wraps to items - 1, so plain browsing never lands on
		// hat 0.
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if (itemOrder <= 0)
		{
			itemOrder = items - 1;
		}	
		Show();	
	}

	//ACHAT

	public void Purchase()
	{
		
			// An already owned hat skips every price check and is simply re-equipped.
			if(PlayerPrefs.GetInt("Character_Custom_Hat" + itemOrder) != 1)
			{
		// The level is parsed from label text; int.Parse throws if that text is not a whole
		// number.
		if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
					// ItemFree only records the item name and does not mark the hat as owned.
					if( priceCoin[itemOrder] < 0)
				{
					ItemFree();
				}
					else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
					{
						// The coin branch needs a non-zero coin price and enough coins; with too
						// few coins nothing is bought.
						Loader.coinsSubstract = priceCoin[itemOrder];
						Loader.CoinsImmediate ();
						ItemPurchased();
					
					}else if(priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder])
					{
						Loader.diamondsSubstract = priceDiamond[itemOrder];
						Loader.DiamondsImmediate();
						ItemPurchased();
					}
				} else
				{
					OpenUnlockMenu();
				}
				
			} else
			{
				ItemPurchased();
			}
			
			// Analytics run on every call, whatever the outcome.
			IDManager.item = "Hat" + itemOrder.ToString();
			IDManager.Dressing_Analytic();
			}

	public void Unlock()
	{
		// Paying the unlock price grants the hat outright, skipping both the level check and the
		// normal price.
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			ItemPurchased ();
		}			
	}

	public void ButtonOff()
	{
		// Index 0 stands for no hat; equipping it goes through the same save path as any other
		// item.
		itemOrder = 0;
		ItemPurchased();
	}

	void OpenUnlockMenu()
	{
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}
		
		// Copies the level text that Show wrote into the label; Show writes it only while the hat
		// is level-locked, which is also the only case in which Purchase opens this menu.
		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	public void ItemPurchased()
	{
		NGUITools.SetActive(Custom.custom.surprise, false);

		// The fashion count and the boost apply only the first time each hat is acquired, so
		// re-equipping adds nothing.
		if (PlayerPrefs.GetInt ("Character_Custom_Hat" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("fashion", PlayerPrefs.GetInt ("fashion") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		// Marks the hat as owned and equipped.
		PlayerPrefs.SetInt("Character_Custom_Hat" + itemOrder, 1);
		PlayerPrefs.SetInt("Character_Custom_HatInit", itemOrder);

		// Marking it seen keeps the new label from showing after purchase.
		PlayerPrefs.SetInt ("Notifs_Hat" + itemOrder, 1);

		// Clearing the lock makes every later Show treat the hat as unlocked in this session too.
		levelRequired [itemOrder] = 0;

		LevelManager.GetBoostValue ();

		// Init reads back the index just saved, so itemInit equals itemOrder and Show draws the on
		// button.
		Init();

		AnimationManager.animationManager.Purchase ();
	
	}
	
	void  ItemFree (){
		IDManager.customName = "Hat";
	}
	

  void  Destroy (){
		NGUITools.Destroy(prefab);
		// Frees assets that are no longer referenced after the old preview is removed.
		Resources.UnloadUnusedAssets();
	}
	
  void  Show (){
		prefab = NGUITools.AddChild(parent, Resources.Load("Character/Hat/Hat" + itemOrder) as GameObject);
		// A hat that is not owned gets the shop layout; an owned hat gets the equip layout.
		if (PlayerPrefs.GetInt("Character_Custom_Hat" + itemOrder) == 0)
		{
			if( priceCoin[itemOrder] < 0)
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			} else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, true);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
				
			}else if (Loader.diamonds < priceDiamond[itemOrder])
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, true);
				NGUITools.SetActive(Custom.custom.customGift, false);	
			} else {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);				
			}

			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);
			if (levelBoost [itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder];
			} else {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			// Three price modes: a video prompt with the gift icon, a diamond price, or a coin
			// price, formatted as, for example, 1,500.
			if( priceCoin[itemOrder] < 0)
			{
				Custom.custom.priceLabel.text = Localization.Get("Watch the video");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			}else if (priceCoin[itemOrder] == 0)
			{
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			}else{
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			
			// The lock button and the level needed appear only while the player's level is below
			// levelRequired.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}else{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}


			// Fires once per hat: the first view after unlocking shows the new label, then saves
			// the seen flag and refreshes the hat notifications.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Hat" + itemOrder) == 0)
			{
				Custom.custom.itemNewLabel.enabled = true;
				PlayerPrefs.SetInt("Notifs_Hat" + itemOrder, 1);
				NotifsManager.notifs.InitHatNotifs();

			}else{
				Custom.custom.itemNewLabel.enabled = false;
			}

			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);

			// The surprise cover hides only surprise hats that are still level-locked.
			if (!surprise[itemOrder] || int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
			}else{
				NGUITools.SetActive(Custom.custom.surprise, true);
			}

		} else {
		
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

			// The boost menu stays visible while the purchase animation started by ItemPurchased
			// is playing, so the animation is not cut off.
			if(!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			// Only the equipped hat, when it is not hat 0, shows the on button; hat 0 and every
			// other owned hat show off.
			if (itemOrder == itemInit && itemOrder != 0) {
			NGUITools.SetActive(Custom.custom.onButton, true);
			NGUITools.SetActive(Custom.custom.offButton, false);

			} else if(itemOrder == 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);

			} else{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
					}

		}
	}
}
