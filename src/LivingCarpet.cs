/*
 * Runs a browsable shop for one carpet slot. It spawns a numbered prefab under Parent, reflects
 * its price, lock and owned state on the shared Custom.custom widgets, and buys or selects it.
 * Next and Previous destroy the current prefab, step the static itemOrder, then call Show.
 * Purchase and Unlock charge coins or diamonds and hand off to ItemPurchased, which saves
 * ownership and the choice to PlayerPrefs and then calls Init to rebuild from it. All price and
 * level arrays are indexed by itemOrder, so each needs at least levelRequired.Length entries.
 */
using UnityEngine;

public class LivingCarpet : MonoBehaviour {
	
	/// <summary>
	/// Static, so every LivingCarpet instance shares the browsed index; Init resets it to the saved
	/// choice.
	/// </summary>
	public static int						itemOrder;
	private int 							itemInit;
	public GameObject						Parent;
	private GameObject 						Prefab;
	public static int						items;
	public int[] 							priceCoin, priceDiamond, priceUnlock, levelRequired;
	public float[] 							levelBoost;
	
	/// <summary>
	/// Sets the item count and spawns the saved carpet only when no prefab exists yet; no widgets
	/// are refreshed here.
	/// </summary>
	public void Create()
	{
		items										= levelRequired.Length;
		if(Prefab==null)
		{
			Prefab 									= NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Carpet/Carpet_"+PlayerPrefs.GetInt("Living_Custom_CarpetInit")) as GameObject);
		}
	}
	
	public void Init()
	{
		itemInit									= PlayerPrefs.GetInt("Living_Custom_CarpetInit");
		itemOrder									= itemInit;
		Destroy();
		Show();
	}
	
	public void Next()
	{
		Destroy();
		// Wraps forward but skips index 0: with items 5 and itemOrder 4, Clamp gives 5, which is
		// not below items, so itemOrder becomes 1.
		itemOrder									= Mathf.Clamp(itemOrder+1, 0, items);
		if(itemOrder>=items)
		{
			itemOrder								= 1;
		}
		Show();
	}
	
	public void Previous()
	{
		Destroy();
		// From 1, Clamp gives 0, so itemOrder becomes items-1 (4 when items is 5); index 0 is
		// reached only through ButtonOff.
		itemOrder									= Mathf.Clamp(itemOrder-1, 0, items);
		if(itemOrder<=0)
		{
			itemOrder								= items-1;
		}
		Show();
	}
	
	public void Purchase()
	{
		
		// An owned carpet skips payment and is just reselected through ItemPurchased.
		if(PlayerPrefs.GetInt("Living_Custom_Carpet"+itemOrder)!=1)
		{
			// The level is parsed from the label text; non-integer text makes int.Parse throw
			// FormatException.
			if(int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder])
			{
				// A negative coin price is not charged here; ItemFree only records a name and
				// leaves the item unowned.
				if(priceCoin[itemOrder]<0)
				{
					ItemFree();
				}
				else if(Loader.coins>=priceCoin[itemOrder] && priceCoin[itemOrder]!=0)
					{
						// A positive coin price is paid in coins, and a zero coin price means the
						// item is paid in diamonds; if the balance is short, nothing happens.
						Loader.coinsSubstract	= priceCoin[itemOrder];
						Loader.CoinsImmediate();
						ItemPurchased();
					}
					else if(priceCoin[itemOrder]==0 && Loader.diamonds>=priceDiamond[itemOrder])
					{
						Loader.diamondsSubstract= priceDiamond[itemOrder];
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
		// Runs on every path, including when nothing was bought.
		IDManager.item								= "LivingCarpet"+itemOrder.ToString();
		IDManager.Dressing_Analytic();
	}
	
	/// <summary>
	/// Pays priceUnlock in diamonds without checking the level, then grants the item; it does
	/// nothing if diamonds are short.
	/// </summary>
	public void Unlock()
	{
		if(Loader.diamonds>=priceUnlock[itemOrder])
		{
			Loader.diamondsSubstract				= priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased();
		}
	}
	
	/// <summary>
	/// Saves index 0 as the choice and marks it owned; Show then hides both the on and off buttons.
	/// </summary>
	public void ButtonOff()
	{
		itemOrder									= 0;
		ItemPurchased();
	}
	
	/// <summary>
	/// Reuses levelRequiredLabel, which Show filled for this itemOrder when the level fell short.
	/// </summary>
	private void OpenUnlockMenu()
	{
		if(Loader.diamonds<priceUnlock[itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
		Loader.unlockMenuLevelRequiredLabel.text	= Custom.custom.levelRequiredLabel.text;
		Loader.unlockMenuPriceLabel.text			= priceUnlock[itemOrder].ToString("#,##0");
	}
	
	public void ItemPurchased()
	{
		// Only the first acquisition bumps homeDesigner and adds levelBoost to Level_Boost;
		// reselection changes neither.
		if(PlayerPrefs.GetInt("Living_Custom_Carpet"+itemOrder)==0)
		{
			PlayerPrefs.SetInt("homeDesigner"			, PlayerPrefs.GetInt("homeDesigner")+1);
			PlayerPrefs.SetFloat("Level_Boost"			, LevelManager.boost+levelBoost[itemOrder]);
			if(levelBoost[itemOrder]!=0)
			{
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		// These values are saved before Init, so Init reads itemOrder back as itemInit and Show
		// takes the owned branch.
		PlayerPrefs.SetInt("Living_Custom_Carpet"+itemOrder, 1);
		PlayerPrefs.SetInt("Living_Custom_CarpetInit",itemOrder);
		PlayerPrefs.SetInt("Living_Notifs_Carpet"+itemOrder, 1);
		LevelManager.GetBoostValue();
		Init();
		AnimationManager.animationManager.Purchase();
	}
	
	private void ItemFree()
	{
		IDManager.customName						= "LivingCarpet";
	}
	
	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}
	
	private void Show() 
	{
		// The path uses itemOrder directly, so the assets must run from Carpet_0 to
		// Carpet_(items-1).
		Prefab 										= NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Carpet/Carpet_"+itemOrder) as GameObject);
		if(PlayerPrefs.GetInt("Living_Custom_Carpet"+itemOrder)==0)
		{
			if(priceCoin[itemOrder]<0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if(Loader.coins<priceCoin[itemOrder] && priceCoin[itemOrder]!=0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else if(Loader.diamonds<priceDiamond[itemOrder])
			{
				// Reached when the coin price is zero or affordable; it compares diamonds to
				// priceDiamond in either case.
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, true);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			Custom.custom.priceLabel.enabled 		= true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);
			
			if(levelBoost[itemOrder]!=0)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text	= "+"+levelBoost[itemOrder].ToString();
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			if(priceCoin[itemOrder]<0)
			{
				Custom.custom.priceLabel.text 		= Localization.Get("Watch the video");
				Custom.custom.diamondIcon.enabled 	= false;
				Custom.custom.coinIcon.enabled 		= false;
				Custom.custom.giftIcon.enabled 		= true;
			}
			else if(priceCoin[itemOrder]==0)
			{
				Custom.custom.priceLabel.text 		= priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled 	= true;
				Custom.custom.coinIcon.enabled 		= false;
				Custom.custom.giftIcon.enabled 		= false;
			}
			else
			{
				Custom.custom.priceLabel.text 		= priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled 	= false;
				Custom.custom.coinIcon.enabled 		= true;
				Custom.custom.giftIcon.enabled 		= false;
			}
			
			if(int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text		= levelRequired[itemOrder].ToString();
			}
			
			// The new marker appears only on the first view after the level is met, because the
			// flag is set here and again on purchase.
			if(int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder] && PlayerPrefs.GetInt("Living_Notifs_Carpet"+itemOrder)==0)
			{
				PlayerPrefs.SetInt("Living_Notifs_Carpet"+itemOrder, 1);
				NotifsManager.notifs.InitCarpetLivingNotifs();
				Custom.custom.itemNewLabel.enabled	= true;
			}
			else
			{
				Custom.custom.itemNewLabel.enabled	= false;
			}
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
		}
		else
		{
			Custom.custom.priceLabel.enabled 		= false;
			NGUITools.SetActive(Custom.custom.purchaseButton, false);
			Custom.custom.itemNewLabel.enabled		= false;
			Custom.custom.diamondIcon.enabled 		= false;
			Custom.custom.coinIcon.enabled 			= false;
			Custom.custom.giftIcon.enabled 			= false;
			NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);
			NGUITools.SetActive(Custom.custom.customNoCoin, false);
			NGUITools.SetActive(Custom.custom.customGift, false);
			// ItemPurchased starts the boost animation just before Init calls Show, so the menu
			// stays until that animation stops.
			if(!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			// For an owned item, the saved choice shows the on button, index 0 shows neither
			// button, and any other item shows the off button.
			if(itemOrder==itemInit && itemOrder!=0)
			{
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if(itemOrder==0)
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
