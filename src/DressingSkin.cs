/*
 * Runs the skin page of the character shop by swapping the texture on the character's first
 * material. It previews, prices, unlocks and equips skins. The inspector arrays are indexed by
 * skin number. PlayerPrefs keeps an owned flag per skin, the equipped skin and a seen-once flag.
 * Start applies the equipped skin, and Init resets browsing to it. Next and Previous cycle through
 * the skins and redraw the page through Show. Purchase, Unlock and ButtonOff grant skins through
 * ItemPurchased, which saves the skin, equips it and calls Init to redraw.
 */
using UnityEngine;

public class DressingSkin : MonoBehaviour
{

	/// <summary>
	/// Index of the previewed skin; it is static and shared with every instance.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// The equipped skin read by Init, used by Show to choose the on or off button.
	/// </summary>
	int itemInit;
	/// <summary>
	/// Equals levelRequired.Length; the other per-item arrays must be at least this long.
	/// </summary>
	public static int items;

	/// <summary>
	/// Negative means a video or gift item; zero means the skin is priced in diamonds.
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
	/// Added to the saved Level_Boost the first time the skin is acquired.
	/// </summary>
	public float[] levelBoost;

  public void  Start (){
		items = levelRequired.Length;

		for (int i = 0; i < levelRequired.Length; i++) 
		{
			// Skins owned earlier lose their level lock for this session.
			if (PlayerPrefs.GetInt("Character_Custom_Skin" + i) == 1) 
			{
				levelRequired [i] = 0;
			}
		}

		// With no saved key, GetInt returns 0, so Skin0 is applied.
		CharacterManager.characterManager.skin.materials[0].mainTexture = Resources.Load("Character/Skin/Skin" + PlayerPrefs.GetInt("Character_Custom_SkinInit"), typeof(Texture2D)) as Texture2D;
		Resources.UnloadUnusedAssets();
	}
	
  public void  Init (){
		// Browsing restarts on the equipped skin.
		itemInit = PlayerPrefs.GetInt("Character_Custom_SkinInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}
	
  public void  Next (){
		Destroy();
		// Past the end it wraps to 1: with items 4, itemOrder 3 clamps to 4 and becomes 1, so skin
		// 0 is skipped.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if (itemOrder >= items)
		{
			itemOrder = 1;
		}		
		Show();
	}
	
  public void  Previous (){
		Destroy();
		// From skin 1 the index reaches 0 and wraps to items - 1.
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
			// An owned skin bypasses the price checks and is re-equipped.
			if(PlayerPrefs.GetInt("Character_Custom_Skin" + itemOrder) != 1)
			{
				// int.Parse throws if the level label is not a whole number.
				if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
					// ItemFree only records the name; it does not mark the skin as owned.
					if( priceCoin[itemOrder] < 0)
				{
					ItemFree();
				}
					else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
					{
						// Needs a non-zero coin price and enough coins; otherwise nothing is
						// bought.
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
			
			// Analytics are sent whatever the result.
			IDManager.item = "Skin" + itemOrder.ToString();
			IDManager.Dressing_Analytic();
			}

	public void Unlock()
	{
		// Paying the unlock price grants the skin directly, ignoring both the level lock and the
		// normal price.
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			ItemPurchased ();
		}			
	}

	public void ButtonOff()
	{
		// Skin 0 is the default texture; equipping it follows the normal save path.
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
		
		// Reuses the level text that Show writes while the skin is locked, which is the only state
		// in which Purchase calls this method.
		Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	public void ItemPurchased()
	{
		NGUITools.SetActive(Custom.custom.surprise, false);

		// The fashion count and the boost are granted only on the first acquisition of each skin.
		if (PlayerPrefs.GetInt ("Character_Custom_Skin" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("fashion", PlayerPrefs.GetInt ("fashion") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		// Saves the skin as owned and equipped.
		PlayerPrefs.SetInt("Character_Custom_Skin" + itemOrder, 1);
		PlayerPrefs.SetInt("Character_Custom_SkinInit", itemOrder);

		// Marks the skin as seen so the new label stays off.
		PlayerPrefs.SetInt ("Notifs_Skin" + itemOrder, 1);
		
		// Clearing the lock keeps the skin unlocked for the rest of the session.
		levelRequired [itemOrder] = 0;
		
		LevelManager.GetBoostValue ();

		// Init reads back the saved index, so itemInit equals itemOrder and Show shows the on
		// state.
		Init();

		AnimationManager.animationManager.Purchase ();
	}
	
  void  ItemFree (){
		IDManager.customName = "Skin";
	}
	

  void  Destroy (){
		// There is no object to remove, because the texture is swapped in place; only unused
		// assets are freed.
		Resources.UnloadUnusedAssets();
	}
	
  void  Show (){
		// Applies the previewed texture at once, owned or not, so the player sees the skin on the
		// character.
		CharacterManager.characterManager.skin.materials[0].mainTexture = Resources.Load("Character/Skin/Skin" + itemOrder, typeof(Texture2D)) as Texture2D;
		Resources.UnloadUnusedAssets();

		// A skin that is not owned gets the shop layout; an owned skin gets the equip layout.
		if (PlayerPrefs.GetInt("Character_Custom_Skin" + itemOrder) == 0)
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
			// The label shows either a video prompt with the gift icon, a diamond price or a coin
			// price, formatted as, for example, 2,000.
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
			
			// The lock button and the required level appear only when the current level is lower.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}else{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}

			// On the first view after unlocking, the new label shows, the seen flag is saved and
			// the skin notifications are refreshed.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Skin" + itemOrder) == 0)
			{
				Custom.custom.itemNewLabel.enabled = true;
				PlayerPrefs.SetInt("Notifs_Skin" + itemOrder, 1);
				NotifsManager.notifs.InitSkinNotifs();
				
			}else{
				Custom.custom.itemNewLabel.enabled = false;
			}

			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);

			// The surprise cover hides only surprise skins that are still locked.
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

			// The boost menu stays up while the purchase animation plays, so ItemPurchased's
			// animation finishes.
			if(!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			// Both the equipped skin and skin 0 show the on button; any other owned skin shows
			// off.
			if (itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);

			} else if(itemOrder == 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);				

			} else{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);

			}
		}
	}
}
