/*
 * Lets the player browse, buy and install numbered decor items, keeping ownership, the installed
 * index and new-item notices in PlayerPrefs under keys built from the index. Create sets the
 * shared item count and spawns the installed prefab, while Next and Previous step itemOrder and
 * swap the spawned prefab through Destroy and Show. Paid or repeated purchases, a paid Unlock and
 * ButtonOff all go through ItemPurchased, which saves the index as owned and installed and calls
 * Init to rebuild the display. Show sets the shared Custom.custom widgets from the arrays at
 * itemOrder.
 */
using UnityEngine;

public class LivingRight : MonoBehaviour
{			
		/// <summary>
		/// Static, so all instances of this class share one displayed index; every array below is
		/// read at it.
		/// </summary>
		public static int itemOrder;
		/// <summary>
		/// Installed index as of the last Init; Show compares itemOrder with it to pick the on or
		/// off button.
		/// </summary>
		private int itemInit;
		public GameObject Parent;
		private GameObject Prefab;
		/// <summary>
		/// Set from levelRequired.Length in Create, so Create must run before Next or Previous wrap
		/// with it.
		/// </summary>
		public static int items;
		
		/// <summary>
		/// Parallel arrays indexed by itemOrder. A negative coin price marks a free item, zero a
		/// diamond-priced one, and a positive value a coin-priced one.
		/// </summary>
		public int[] priceCoin;
		public int[] priceDiamond;
		public int[] priceUnlock;
        public int[] levelRequired;
        public float[] levelBoost;

        // MENU ///////////////////////////////////////////////////////////////////////////////////

        public void Create ()
	    {
		    items = levelRequired.Length;

		    // Spawns only when no instance is held, so repeated calls keep one copy; an unset key
		    // reads as 0.
		    if (Prefab == null)
		    {		
			    Prefab = NGUITools.AddChild(Parent, (Resources.Load("Custom/Living/Right/Right_" + PlayerPrefs.GetInt("Living_Custom_RightInit")) as GameObject));
		    }
	    }

	    public void Init ()
	    {
		    itemInit = PlayerPrefs.GetInt("Living_Custom_RightInit");
		    itemOrder = itemInit;
  
		    Destroy();
		    Show();
	    }

	    public void Next ()
	    {
		    Destroy();		
		    // Wraps to 1, not 0: with items = 5, index 4 clamps to 5 and becomes 1, so index 0 is
		    // reached only via ButtonOff or a saved selection.
		    itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		    if (itemOrder >= items) itemOrder = 1;	
		    Show();
	    }
	    public void Previous ()
	    {
		    Destroy();
		    // With items = 5, index 1 or 0 clamps to 0 and becomes 4.
		    itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		    if (itemOrder <= 0) itemOrder = items - 1;
		    Show();
	    }

	    /// <summary>
	    /// Owned items skip payment and go to ItemPurchased, which installs them; other items are
	    /// gated by the level parsed from the label, then by price kind.
	    /// </summary>
	    public void Purchase ()
	    {
            // NOT PURCHASED
            if (PlayerPrefs.GetInt ("Living_Custom_Right" + itemOrder) != 1)
		    {		
                // UNLOCKED
			    if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			    {
                    // FREE
				    if (priceCoin[itemOrder] < 0)
				    {
					    // Only records a name for IDManager; no charge and no ownership change
					    // happen here.
					    ItemFree();
				    }
			
                    // PURCHASE WITH COINS
				    else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
				    {
					    // The price goes to Loader through a static field before CoinsImmediate is
					    // called. With priceCoin 500 and 400 coins no branch runs and nothing
					    // changes.
					    Loader.coinsSubstract = priceCoin[itemOrder];
					    Loader.CoinsImmediate();
					    ItemPurchased();
				    }
			    
                    // PURCHASE WITH DIAMONDS
				    else if (priceCoin[itemOrder] == 0 && Loader.diamonds >= priceDiamond[itemOrder])
				    {
					    // Only a zero coin price reaches this branch; a coin-priced item that the
					    // coins cannot pay is not bought.
					    Loader.diamondsSubstract = priceDiamond[itemOrder];
					    Loader.DiamondsImmediate();
					    ItemPurchased();
				    }
			    }
			
			    else
			    {
				    // LEVEL PREVIEW
				    OpenUnlockMenu();
			    }
		    }

            // ALREADY PURCHASED
		    else
		    {
			    ItemPurchased();
		    }
		
            // ANALYTICS ID
		    IDManager.item = "LivingRight" + itemOrder.ToString();		
		    // Runs after every path, including locked and unaffordable items, with a tag such as
		    // LivingRight3.
		    IDManager.Dressing_Analytic();
	    }
	
	    /// <summary>
	    /// Bypasses the level gate by paying priceUnlock in diamonds; with too few diamonds nothing
	    /// happens.
	    /// </summary>
	    public void Unlock ()
	    {
		    if (Loader.diamonds >= priceUnlock[itemOrder])
		    {
			    Loader.diamondsSubstract = priceUnlock[itemOrder];
			    Loader.DiamondsImmediate();
			    ItemPurchased();
		    }
	    }
	
	    public void ButtonOff ()
	    {
		    // Index 0 goes through the normal purchase path, so the first call also counts toward
		    // homeDesigner and adds levelBoost[0].
		    itemOrder = 0;
            ItemPurchased();
	    }
	
	    void OpenUnlockMenu ()
	    {
		    if (Loader.diamonds < priceUnlock[itemOrder])
		    {
			    NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		    }
		
		    else
		    {
			    NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		    }
		
		    // Copies the text Show wrote for this locked item, so Show must have run for the
		    // current itemOrder.
		    Loader.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		    Loader.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	    }

        // TOOLS //////////////////////////////////////////////////////////////////////////////////

        public void ItemPurchased ()
	    {	
            // FIRST PURCHASE
		    if (PlayerPrefs.GetInt("Living_Custom_Right" + itemOrder) == 0)
		    {
                // A stored 0 means first time, so these rewards come once per index; a boost of
                // 1.5 plus an item boost of 0.5 saves 2.
                PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
                PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

                // BOOST ANIMATION
                if (levelBoost[itemOrder] != 0)
                {
                    ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
                }
            }

		    PlayerPrefs.SetInt("Living_Custom_Right" + itemOrder, 1);
		    // Must be written before Init, which reads this key back as the installed index.
		    PlayerPrefs.SetInt("Living_Custom_RightInit", itemOrder);
		    PlayerPrefs.SetInt("Living_Notifs_Right" + itemOrder, 1);
            LevelManager.GetBoostValue ();

		    // Init makes itemInit equal itemOrder, so Show takes the owned branch and shows the on
		    // button unless the index is 0.
		    Init();
		    AnimationManager.animationManager.Purchase();	
	    }
	
	    void ItemFree ()
	    {
		    IDManager.customName = "LivingRight";
	    }
	
	    public void Destroy ()
	    {
		    NGUITools.Destroy(Prefab);
		    // Each Show loads a fresh prefab from Resources, so assets left unreferenced by the
		    // destroyed instance are unloaded here.
		    Resources.UnloadUnusedAssets();
	    }

        // DISPLAY ////////////////////////////////////////////////////////////////////////////////

	    void Show ()
	    {
		    Prefab = NGUITools.AddChild(Parent, (Resources.Load("Custom/Living/Right/Right_"  + itemOrder) as GameObject));

            // NOT PURCHASED
		    if (PlayerPrefs.GetInt("Living_Custom_Right" + itemOrder) == 0)
		    {
                // FREE
			    if (priceCoin[itemOrder] < 0)
			    {
				    // Status checks run in order and the first match wins; each branch sets all
				    // three markers so at most one stays visible.
				    NGUITools.SetActive(Custom.custom.customNoCoin, false);
				    NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				    NGUITools.SetActive(Custom.custom.customGift, true);
			    }

                // NOT ENOUGH COINS
			    else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
			    {
				    NGUITools.SetActive(Custom.custom.customNoCoin, true);
				    NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				    NGUITools.SetActive(Custom.custom.customGift, false);
			    }
			
                // NOT ENOUGH DIAMONDS
			    else if (Loader.diamonds < priceDiamond[itemOrder])
			    {
				    NGUITools.SetActive(Custom.custom.customNoCoin, false);
				    NGUITools.SetActive(Custom.custom.customNoDiamond, true);
				    NGUITools.SetActive(Custom.custom.customGift, false);
			    }
			
                // PURCHASABLE
			    else
			    {
				    NGUITools.SetActive(Custom.custom.customNoCoin, false);
				    NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				    NGUITools.SetActive(Custom.custom.customGift, false);
			    }
			
			    Custom.custom.priceLabel.enabled = true;
			    NGUITools.SetActive(Custom.custom.purchaseButton, true);

                // LEVEL BOOST
                if (levelBoost[itemOrder] != 0)
                {
                    NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
                    Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
                }

                else
                {
                    NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
                }

                // FREE
			    if (priceCoin[itemOrder] < 0)
			    {
                    Custom.custom.priceLabel.text = Localization.Get("Watch the video", true);

				    Custom.custom.diamondIcon.enabled = false;
				    Custom.custom.coinIcon.enabled = false;
				    Custom.custom.giftIcon.enabled = true;
			    }

                // PURCHASE WITH DIAMONDS
			    else if (priceCoin[itemOrder] == 0)
			    {
				    Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
				    Custom.custom.diamondIcon.enabled = true;
				    Custom.custom.coinIcon.enabled = false;
				    Custom.custom.giftIcon.enabled = false;
			    }
			
                // PURCHASE WITH COINS
			    else
			    {
				    Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				    Custom.custom.diamondIcon.enabled = false;
				    Custom.custom.coinIcon.enabled = true;
				    Custom.custom.giftIcon.enabled = false;
			    }

                // UNLOCKED
			    if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			    {
				    NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			    }

                // LEVEL PREVIEW
			    else
			    {
				    NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				    Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			    }

                // NEW ITEM FOR PURCHASE
			    if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Living_Notifs_Right" + itemOrder) == 0)
			    {
				    // The notice key is set on the first unlocked display, so the new label and
				    // the NotifsManager call happen only once per index.
				    PlayerPrefs.SetInt("Living_Notifs_Right" + itemOrder, 1);
				    NotifsManager.notifs.InitRightLivingNotifs();
				    Custom.custom.itemNewLabel.enabled = true;
			    }
			
			    else
			    {
				    Custom.custom.itemNewLabel.enabled = false;
			    }
			
			    NGUITools.SetActive(Custom.custom.offButton, false);
			    NGUITools.SetActive(Custom.custom.onButton, false);	
		    }

            // ALREADY PURCHASED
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

                // LEVEL BOOST
                if (!Custom.custom.levelBoostAnimation.isPlaying)
                {
                    // Skipped while the boost animation plays, since ItemPurchased starts it and
                    // reaches here through Init in the same call.
                    NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
                }
                
                // IS INSTALLED
			    if (itemOrder == itemInit && itemOrder != 0)
			    {
				    // Index 0 never gets the on button; another owned index that isn't installed
				    // gets the off button.
				    NGUITools.SetActive(Custom.custom.onButton, true);
				    NGUITools.SetActive(Custom.custom.offButton, false);
			    }

                // IS 0
			    else if (itemOrder == 0)
			    {
				    NGUITools.SetActive(Custom.custom.onButton, false);
				    NGUITools.SetActive(Custom.custom.offButton, false);
			    }
                
                // ISN'T INSTALLED
                else
			    {
				    NGUITools.SetActive(Custom.custom.onButton, false);
				    NGUITools.SetActive(Custom.custom.offButton, true);
			    }
		    }
	    }
}
