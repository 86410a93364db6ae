/*
 * Runs a sticker-album screen that keeps all of its state in PlayerPrefs. Each key
 * "Album{n}_Sticker{j}" holds 0 while the sticker is not owned, 1 once it is granted but not yet
 * placed, and 2 once the player has placed it. GiveSticker moves the first 0 it finds to 1 and
 * jumps the view to that page. A per-sticker click handler moves a 1 to 2 and calls Refresh, which
 * saves the progress count, checks the shown page for its diamond bonus and recounts the unplaced
 * stickers. Next and Previous release the sprites of the page being left before CheckStickers
 * loads the new page's sprites from Resources. Almost every method reads the shared page index
 * albumOrder, which this code only ever shows at values from 1 to album.Length - 1.
 */
using UnityEngine;

public class Album : MonoBehaviour
{	
	/// <summary>
	/// Page objects indexed by albumOrder. Entry 0 is never activated here, and album.Length - 1 is
	/// the page count shown in albumIndex, so an array of 18 displays as "n/17".
	/// </summary>
	public GameObject[] album;
	/// <summary>
	/// Count of stickers in state 1 (granted but not placed). AlbumNotifs rebuilds it from
	/// PlayerPrefs, and GiveSticker adds one before it calls NotifsManager, so the new value is
	/// already in place during that call.
	/// </summary>
	public static int newStickerCount = 0;			
	public UILabel albumIndex;
	/// <summary>
	/// Diamond bonus per page, indexed by albumOrder, so it needs an entry for every index up to
	/// album.Length - 1. It is written to every bonus label on each page change and paid out when
	/// the page is completed.
	/// </summary>
	public int[] albumBonus;
	/// <summary>
	/// Sticker widgets of page 1, in the same order as j in the "Album1_Sticker{j}" keys; each
	/// other albumN array follows the same rule for page N. Each entry's GameObject name is also
	/// its sprite path under "Stickers/" in Resources, and the handlers and CheckStickers expect an
	/// Animation component on the same object.
	/// </summary>
	public UI2DSprite[] album1;	
	public UI2DSprite[] album2;
	public UI2DSprite[] album3;
	public UI2DSprite[] album4;	
	public UI2DSprite[] album5;
	public UI2DSprite[] album6;
	public UI2DSprite[] album7;
	/// <summary>
	/// Pages 1 to 17 each have an array here, and every switch in this class covers exactly these
	/// seventeen, so a page index above 17 finds no stickers in any method.
	/// </summary>
	public UI2DSprite[] album8;	
	public UI2DSprite[] album9;	
	public UI2DSprite[] album10;
	public UI2DSprite[] album11;
	public UI2DSprite[] album12;
	public UI2DSprite[] album13;
	public UI2DSprite[] album14;	
	public UI2DSprite[] album15;
	public UI2DSprite[] album16;
	public UI2DSprite[] album17;
	internal GameObject prefab;	
	/// <summary>
	/// Panel that stays visible while the current page's bonus is unclaimed and is hidden once
	/// "Album{n}_Bonus" is 1 (see ShowBonus).
	/// </summary>
	public GameObject bonusMenu;
	/// <summary>
	/// Plays the "Sticker_Bonus" clip forward when CheckAlbumBonus pays a page bonus.
	/// </summary>
	public Animation bonusMenuAnimation;		
	/// <summary>
	/// Every label in this array gets the same text, albumBonus[albumOrder], whenever a page is
	/// shown.
	/// </summary>
	public UILabel[] bonus;
	/// <summary>
	/// Number of placed stickers (state 2). Start loads it from "Stickers_Progress" and Refresh
	/// writes it back after each placement. Stickers still in state 1 are not counted.
	/// </summary>
	int stickersProgress;
	public UILabel stickersProgressLabel;
	public GameObject newStickerParent;	
	/// <summary>
	/// Current page. It starts at 1, so page 1 is the first page shown, and every method that
	/// builds a PlayerPrefs key or picks an albumN array reads it.
	/// </summary>
	int albumOrder = 1;				
	/// <summary>
	/// Total used in the progress label and as the cut-off in GiveSticker. It matches the 79
	/// per-sticker click handlers at the end of the class.
	/// </summary>
	int stickersTotal = 79;
	/// <summary>
	/// Scratch flag for CheckAlbumBonus. It is false after every check, whether or not a bonus was
	/// paid, so each check starts from false.
	/// </summary>
	bool isAlbumCompleted;
	/// <summary>
	/// Scratch flag that stops GiveSticker's outer loop after one sticker has been granted.
	/// </summary>
	bool isStickerGiven;
	/// <summary>
	/// Inspector reference that Start copies into the static stickers field.
	/// </summary>
	public Album stickersGO;
	/// <summary>
	/// Static access point for other scripts. It stays null until an Album's Start has run.
	/// </summary>
	public static Album stickers;
	/// <summary>
	/// Panel that CheckMoney shows when Loader.diamonds is below the sticker price.
	/// </summary>
	public GameObject albumNoDiamond;
	/// <summary>
	/// Its text is the sticker price. CheckMoney and PurchaseSticker read it with int.Parse, so it
	/// must hold a plain integer or those calls throw a FormatException.
	/// </summary>
	public UILabel stickerPriceLabel;

	/// <summary>
	/// Restores the saved progress, pays out a pending sticker flagged through "Stickers_Won", then
	/// recounts the unplaced stickers. The flag is cleared before GiveSticker runs, so one flag
	/// yields one sticker even if Start runs again later.
	/// </summary>
	void Start()
	{		
		stickers = stickersGO;
		// GetInt returns 0 for a missing key, so a fresh install starts at "0/79".
		stickersProgress = PlayerPrefs.GetInt("Stickers_Progress");		
		stickersProgressLabel.text = stickersProgress.ToString () + "/" + stickersTotal.ToString ();
		if (PlayerPrefs.GetInt ("Stickers_Won") == 1)
		{
			PlayerPrefs.SetInt ("Stickers_Won", 0);
			GiveSticker ();
		}
		// Rebuilds newStickerCount from PlayerPrefs after any grant above, so the count matches
		// saved state when the screen opens.
		AlbumNotifs ();
	}

	/// <summary>
	/// Shows the page at albumOrder without leaving another page first. Unlike Next and Previous it
	/// does not call Destroy. It loads this page's sprites, sets the index label, bonus panel and
	/// bonus labels, then activates the page.
	/// </summary>
	public void Init()
	{		
		// Label reads current/last: with album.Length 18 and albumOrder 1 it shows "1/17".
		albumIndex.text = albumOrder.ToString () + "/" + (album.Length-1).ToString ();						
		CheckStickers ();		
		ShowBonus ();
		for (int i = 0; i < bonus.Length; i++)
		{
			bonus[i].text = albumBonus[albumOrder].ToString ();
		}
		// Activated last, as in Next, so the stickers set to autoplay start their animation.
		NGUITools.SetActive (album[albumOrder], true);
	}

	/// <summary>
	/// Toggles the not-enough-diamonds panel by comparing the balance with the price label. The
	/// comparison is strict, so a balance equal to the price counts as enough: a price of 50 and 50
	/// diamonds hides the panel.
	/// </summary>
	public void CheckMoney()
	{		
		if (Loader.diamonds < int.Parse (stickerPriceLabel.text))
		{			
			NGUITools.SetActive (albumNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive (albumNoDiamond, false);
		}		
	}

	/// <summary>
	/// Passes the parsed price to Loader through diamondsSubstract, calls DiamondsImmediate, then
	/// grants a sticker through GiveSticker, the same path Start uses for a won sticker.
	/// </summary>
	public void PurchaseSticker()
	{
		Loader.diamondsSubstract = int.Parse(stickerPriceLabel.text);
		Loader.DiamondsImmediate ();
		GiveSticker ();
	}

	/// <summary>
	/// Recounts the state-1 stickers from PlayerPrefs across every page rather than adjusting the
	/// count, so any drift in newStickerCount is corrected. Index 0, and any index above 17, fall
	/// outside the switch and add nothing.
	/// </summary>
	public void AlbumNotifs()
	{
		newStickerCount = 0;
		for (int i = 0; i < album.Length; i++) 
		{			
			// i is both the page number in the key and the selector for the albumN array. For
			// example, i 3 with j 1 reads "Album3_Sticker1" and walks album3.
			switch (i)
			{
			case 1:
				// Only keys equal to 1 count. Unowned (0) and placed (2) stickers are skipped.
				for (int j = 0; j < album1.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 2:
				for (int j = 0; j < album2.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 3:
				for (int j = 0; j < album3.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 4:
				for (int j = 0; j < album4.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 5:
				for (int j = 0; j < album5.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 6:
				for (int j = 0; j < album6.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 7:
				for (int j = 0; j < album7.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 8:
				for (int j = 0; j < album8.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 9:
				for (int j = 0; j < album9.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 10:
				for (int j = 0; j < album10.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 11:
				for (int j = 0; j < album11.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 12:
				for (int j = 0; j < album12.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 13:
				for (int j = 0; j < album13.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 14:
				for (int j = 0; j < album14.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 15:
				for (int j = 0; j < album15.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 16:
				for (int j = 0; j < album16.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			case 17:
				// Page 17 is the last case. A page array beyond album17 would need matching cases
				// here and in GiveSticker, CheckAlbumBonus, CheckStickers and Destroy.
				for (int j = 0; j < album17.Length; j++) 
				{			
					if (PlayerPrefs.GetInt("Album"+i+"_Sticker"+j) == 1)
					{						
						newStickerCount++;
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Grants the first unowned sticker in page-then-index order. It scans pages 1, 2, … and,
	/// within a page, indices 0, 1, …; the first key still at 0 becomes 1. It then moves the view
	/// to that page by setting albumOrder one below it and calling Next, which reuses Next's page
	/// loading. Example: page 1 fully placed, "Album2_Sticker0" at 2 and "Album2_Sticker1" at 0
	/// grants sticker 1 of page 2 and shows page 2.
	/// </summary>
	public void GiveSticker()
	{
		// stickersProgress counts only placed stickers, so this test passes while granted stickers
		// wait in state 1. If no key is still at 0, the scan below grants nothing and changes no
		// state.
		if (stickersProgress < stickersTotal)
		{			
			// Reset so a flag left over from a previous call does not end the scan at once.
			isStickerGiven = false;
			for (int i = 0; i < album.Length; i++) 
			{				
				// Set by a grant in the previous iteration. The inner break leaves only the for
				// loop and the case's break leaves only the switch, so this check is what stops
				// the scan after one grant.
				if (isStickerGiven == true)
				{
					isStickerGiven = false;
					break;
				}				
				switch (i)
				{
				case 1:					
					for (int j = 0; j < album1.Length; j++) 
					{
						// A missing key reads as 0, so never-granted stickers are found here
						// without any setup.
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							// Called after the increment, so the notification refresh runs with
							// the count already updated.
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							// Hides the page shown now. Next only hides album[albumOrder] after
							// albumOrder has been changed here, so without this line the old page
							// would stay active.
							NGUITools.SetActive (album [albumOrder], false);
							// One below page 1, so Next's increment lands on page 1. Destroy then
							// runs with albumOrder 0, matches no case and only unloads unused
							// assets, and album[0] is hidden.
							albumOrder = 0;
							Next ();
							// Leaves the inner loop so that only this one sticker changes state.
							break;
						}
					}
					break;
				case 2:					
					for (int j = 0; j < album2.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							// Same pattern for page 2: albumOrder is set to 1 so that Next
							// advances to page 2 and loads its sprites.
							albumOrder = 1;
							Next ();
							break;
						}
					}
					break;
				case 3:					
					for (int j = 0; j < album3.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 2;
							Next ();
							break;
						}
					}
					break;
				case 4:					
					for (int j = 0; j < album4.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 3;
							Next ();
							break;
						}
					}
					break;
				case 5:					
					for (int j = 0; j < album5.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							// Page 5 is reached by setting albumOrder to 4. Next then releases
							// page 4's sprites, not necessarily those of the page that was shown
							// before.
							albumOrder = 4;
							Next ();
							break;
						}
					}
					break;
				case 6:					
					for (int j = 0; j < album6.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 5;
							Next ();
							break;
						}
					}
					break;
				case 7:					
					for (int j = 0; j < album7.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 6;
							Next ();
							break;
						}
					}
					break;
				case 8:					
					for (int j = 0; j < album8.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 7;
							Next ();
							break;
						}
					}
					break;
				case 9:					
					for (int j = 0; j < album9.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 8;
							Next ();
							break;
						}
					}
					break;
				case 10:					
					for (int j = 0; j < album10.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 9;
							Next ();
							break;
						}
					}
					break;
				case 11:					
					for (int j = 0; j < album11.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							// Each case sets albumOrder to i - 1; here i is 11, so the value is
							// 10.
							albumOrder = 10;
							Next ();
							break;
						}
					}
					break;
				case 12:					
					for (int j = 0; j < album12.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 11;
							Next ();
							break;
						}
					}
					break;
				case 13:					
					for (int j = 0; j < album13.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 12;
							Next ();
							break;
						}
					}
					break;
				case 14:					
					for (int j = 0; j < album14.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 13;
							Next ();
							break;
						}
					}
					break;
				case 15:					
					for (int j = 0; j < album15.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 14;
							Next ();
							break;
						}
					}
					break;
				case 16:					
					for (int j = 0; j < album16.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							albumOrder = 15;
							Next ();
							break;
						}
					}
					break;
				case 17:					
					for (int j = 0; j < album17.Length; j++) 
					{
						if (PlayerPrefs.GetInt ("Album" + i + "_Sticker" + j) == 0)
						{
							PlayerPrefs.SetInt ("Album" + i + "_Sticker" + j, 1);
							newStickerCount++;
							NotifsManager.notifs.InitAlbumNotifs ();
							isStickerGiven = true;
							NGUITools.SetActive (album [albumOrder], false);
							// Page 17 is the last page the scan handles. If album.Length is 18,
							// the outer loop ends right after this case without reaching the flag
							// check, and isStickerGiven stays true until the next call resets it.
							albumOrder = 16;
							Next ();
							break;
						}
					}		
					break;
				}				
			}
		}
	}

	/// <summary>
	/// Pays the completion bonus for the page at albumOrder when every sticker in its array is at
	/// 2. It tests the shown page, not the page of the sticker just placed, and it does not read
	/// the "_Bonus" key. When reached through Refresh it can pass only on the placement that takes
	/// a page's last sticker from 1 to 2, because no sticker on a completed page can return to
	/// state 1.
	/// </summary>
	public void CheckAlbumBonus()
	{
		switch (albumOrder)
		{
		case 1:
			// Stops at the first sticker that is not at 2. An empty array leaves the flag false,
			// so no bonus is paid for it.
			for (int i = 0; i < album1.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				// The amount goes to Loader through diamondsAdd before DiamondsImmediate is
				// called, the same way PurchaseSticker passes its charge through
				// diamondsSubstract.
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				// Saved so ShowBonus hides bonusMenu for this page from now on, including after a
				// restart.
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				// EnableThenPlay makes the animation's object active before the clip plays, and
				// DoNotDisable leaves it active when the clip ends.
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 2:
			// Same test for page 2. The key uses albumOrder, which equals 2 in this case.
			for (int i = 0; i < album2.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 3:
			for (int i = 0; i < album3.Length; i++) 
			{
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 4:
			for (int i = 0; i < album4.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 5:
			for (int i = 0; i < album5.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 6:
			for (int i = 0; i < album6.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 7:
			for (int i = 0; i < album7.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 8:
			for (int i = 0; i < album8.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 9:
			for (int i = 0; i < album9.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		// Page 10's array holds seven entries if every handler index up to 6 is valid; all of them
		// must be at 2 for the bonus.
		case 10:
			for (int i = 0; i < album10.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 11:
			for (int i = 0; i < album11.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 12:
			for (int i = 0; i < album12.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 13:
			for (int i = 0; i < album13.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 14:
			for (int i = 0; i < album14.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;
				// Same payout as the other cases: the bonus is taken from albumBonus at the
				// current albumOrder, here 14.
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 15:
			for (int i = 0; i < album15.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		case 16:
			for (int i = 0; i < album16.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		// Page 17 is the last page whose completion can be rewarded. A higher albumOrder matches
		// no case and reaches only the ShowBonus call below.
		case 17:
			for (int i = 0; i < album17.Length; i++) 
			{				
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					isAlbumCompleted = true;
				}
				else
				{
					isAlbumCompleted = false;
					break;
				}
			}
			if (isAlbumCompleted == true)
			{
				isAlbumCompleted = false;				
				Loader.diamondsAdd = albumBonus[albumOrder];
				Loader.DiamondsImmediate ();
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Bonus", 1);								
				ActiveAnimation.Play (bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			}
			break;
		}
		// Runs on every path, so the panel is refreshed whether or not a bonus was paid.
		ShowBonus ();
	}

	/// <summary>
	/// Leaves the current page and shows the one after it, wrapping from the last page back to page
	/// 1. Destroy runs first, while albumOrder still names the old page, so that page's sprites are
	/// released before the new page's sprites are loaded.
	/// </summary>
	public void Next()
	{
		Destroy ();
		// Hides the page being left. In the GiveSticker path this is the page one below the
		// target, which GiveSticker has already chosen.
		NGUITools.SetActive (album[albumOrder], false);
		// The clamp caps the result at album.Length, which the check below turns into 1. With
		// album.Length 18, page 17 becomes 18 and then 1.
		albumOrder = Mathf.Clamp(albumOrder + 1, 0, album.Length);             			
		if (albumOrder >= album.Length)
		{
			albumOrder = 1;			
		}        
		albumIndex.text = albumOrder.ToString () + "/" + (album.Length-1).ToString ();
		// Loads the new page's sprites and sets state-1 stickers to autoplay before the page is
		// activated at the end.
		CheckStickers ();		
		ShowBonus ();
		// Rewrites every bonus label with the new page's amount, even if bonusMenu was just
		// hidden.
		for (int i = 0; i < bonus.Length; i++)
		{
			bonus[i].text = albumBonus[albumOrder].ToString ();
		}
		NGUITools.SetActive (album[albumOrder], true);		
	}

	/// <summary>
	/// Mirror of Next. It releases the old page, steps back one page and wraps from page 1 to the
	/// last page, album.Length - 1.
	/// </summary>
	public void Previous()
	{
		Destroy ();
		NGUITools.SetActive (album[albumOrder], false);
		// Page 1 becomes 0 here, and the check below replaces it with album.Length - 1, for
		// example 17 when the array holds 18 entries. The clamp keeps the value from going below
		// 0.
		albumOrder = Mathf.Clamp (albumOrder - 1, 0, album.Length);         
		if (albumOrder <= 0)
		{
			albumOrder = album.Length - 1;
		}
		albumIndex.text = albumOrder.ToString () + "/" + (album.Length-1).ToString ();
		CheckStickers ();
		ShowBonus ();
		for (int i = 0; i < bonus.Length; i++)
		{
			bonus[i].text = albumBonus[albumOrder].ToString ();
		}
		NGUITools.SetActive (album[albumOrder], true);	
	}

	/// <summary>
	/// Shows the bonus panel unless the current page's "_Bonus" key is 1. A missing key reads as 0,
	/// so an unclaimed page shows the panel.
	/// </summary>
	void ShowBonus()
	{	
		// Builds the same key that CheckAlbumBonus writes, for example "Album4_Bonus" for
		// albumOrder 4.
		if (PlayerPrefs.GetInt ("Album" + albumOrder.ToString () + "_Bonus") == 1)
		{
			NGUITools.SetActive (bonusMenu, false);
		}
		else
		{
			NGUITools.SetActive (bonusMenu, true);
		}
	}

	/// <summary>
	/// Loads every sprite on the current page from Resources, using each entry's GameObject name
	/// under "Stickers/", then styles it by state: 2 gets full white, and 1 turns on
	/// playAutomatically for the page activation that follows in Init, Next or Previous. State 0
	/// leaves color and animation as the object already has them.
	/// </summary>
	void CheckStickers()
	{		
		// Only the current page's array is loaded, so the sprites of other pages stay unassigned
		// until they are visited.
		switch (albumOrder)
		{
		case 1:
			for (int i = 0; i < album1.Length; i++) 
			{										
				// Loaded on every visit because Destroy nulls these sprites when the page is left.
				// If no resource of that name exists, Load returns null and the slot is left
				// without a sprite.
				album1[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album1[i].name);
				// Key example: albumOrder 1 and i 3 read "Album1_Sticker3".
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album1[i].color = new Color (1, 1, 1, 1);	
				}
				// State 1 only switches autoplay on. The click handler switches it off again when
				// the sticker is placed, since nothing here resets it.
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album1[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 2:
			for (int i = 0; i < album2.Length; i++) 
			{									
				album2[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album2[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album2[i].color = new Color (1, 1, 1, 1);				
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album2[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 3:
			for (int i = 0; i < album3.Length; i++) 
			{				
				album3[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album3[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album3[i].color = new Color (1, 1, 1, 1);					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album3[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 4:
			for (int i = 0; i < album4.Length; i++) 
			{				
				album4[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album4[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					// Color.white has the same value as the new Color(1, 1, 1, 1) used in the
					// other cases.
					album4[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album4[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 5:
			for (int i = 0; i < album5.Length; i++) 
			{				
				album5[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album5[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album5[i].color = new Color (1, 1, 1, 1);					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album5[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 6:
			for (int i = 0; i < album6.Length; i++) 
			{				
				album6[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album6[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album6[i].color = new Color (1, 1, 1, 1);					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album6[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 7:
			for (int i = 0; i < album7.Length; i++) 
			{				
				album7[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album7[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					// Page 7 takes the same white tint as any placed sticker, so placed stickers
					// look the same on every page.
					album7[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album7[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 8:
			for (int i = 0; i < album8.Length; i++) 
			{				
				album8[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album8[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album8[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album8[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 9:
			for (int i = 0; i < album9.Length; i++) 
			{				
				album9[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album9[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album9[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album9[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 10:
			for (int i = 0; i < album10.Length; i++) 
			{				
				// Page 10 has the most stickers; each of them is loaded here even if none is owned
				// yet.
				album10[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album10[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album10[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album10[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 11:
			for (int i = 0; i < album11.Length; i++) 
			{				
				album11[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album11[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album11[i].color = new Color (1, 1, 1, 1);					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album11[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 12:
			for (int i = 0; i < album12.Length; i++) 
			{				
				album12[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album12[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album12[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album12[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 13:
			for (int i = 0; i < album13.Length; i++) 
			{				
				album13[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album13[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album13[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album13[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 14:
			for (int i = 0; i < album14.Length; i++) 
			{				
				album14[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album14[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album14[i].color = new Color (1, 1, 1, 1);					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album14[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 15:
			for (int i = 0; i < album15.Length; i++) 
			{				
				album15[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album15[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album15[i].color = Color.white;					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album15[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 16:
			for (int i = 0; i < album16.Length; i++) 
			{				
				album16[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album16[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album16[i].color = new Color (1, 1, 1, 1);					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album16[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		case 17:
			// Page 17 is the last page loaded. A higher albumOrder matches no case and leaves the
			// page's widgets unchanged.
			for (int i = 0; i < album17.Length; i++) 
			{				
				album17[i].sprite2D = Resources.Load<Sprite> ("Stickers/" + album17[i].name);
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 2)
				{
					album17[i].color = new Color (1, 1, 1, 1);					
				}
				if (PlayerPrefs.GetInt("Album"+albumOrder+"_Sticker"+i) == 1)
				{					
					album17[i].GetComponent<Animation> ().playAutomatically = true;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Drops the current page's sprite references, then asks Unity to unload assets that are no
	/// longer referenced, so the textures loaded by CheckStickers can be freed. The nulling must
	/// come first, because an asset that is still assigned stays referenced and is kept. With
	/// albumOrder 0, as in GiveSticker's path to page 1, no case matches and only the unload runs.
	/// </summary>
	public void Destroy()
	{	
		switch (albumOrder)
		{
		// Each case clears the same array that CheckStickers filled for that albumOrder, so load
		// and release stay paired per page.
		case 1:
			for (int i = 0; i < album1.Length; i++) 
			{
				album1[i].sprite2D = null;
			}
			break;
		case 2:
			for (int i = 0; i < album2.Length; i++) 
			{
				album2[i].sprite2D = null;
			}
			break;
		case 3:
			for (int i = 0; i < album3.Length; i++) 
			{
				album3[i].sprite2D = null;
			}
			break;
		case 4:
			for (int i = 0; i < album4.Length; i++) 
			{
				album4[i].sprite2D = null;
			}
			break;
		case 5:
			for (int i = 0; i < album5.Length; i++) 
			{
				album5[i].sprite2D = null;
			}
			break;
		case 6:
			for (int i = 0; i < album6.Length; i++) 
			{
				album6[i].sprite2D = null;
			}
			break;
		case 7:
			for (int i = 0; i < album7.Length; i++) 
			{
				album7[i].sprite2D = null;
			}
			break;
		case 8:
			for (int i = 0; i < album8.Length; i++) 
			{
				album8[i].sprite2D = null;
			}
			break;
		case 9:
			for (int i = 0; i < album9.Length; i++) 
			{
				album9[i].sprite2D = null;
			}
			break;
		case 10:
			for (int i = 0; i < album10.Length; i++) 
			{
				album10[i].sprite2D = null;
			}
			break;		
		case 11:
			for (int i = 0; i < album11.Length; i++) 
			{
				album11[i].sprite2D = null;
			}
			break;
		case 12:
			for (int i = 0; i < album12.Length; i++) 
			{
				album12[i].sprite2D = null;
			}
			break;
		case 13:
			for (int i = 0; i < album13.Length; i++) 
			{
				album13[i].sprite2D = null;
			}
			break;
		case 14:
			for (int i = 0; i < album14.Length; i++) 
			{
				album14[i].sprite2D = null;
			}
			break;
		case 15:
			for (int i = 0; i < album15.Length; i++) 
			{
				album15[i].sprite2D = null;
			}
			break;
		case 16:
			for (int i = 0; i < album16.Length; i++) 
			{
				album16[i].sprite2D = null;
			}
			break;
		case 17:
			for (int i = 0; i < album17.Length; i++) 
			{
				album17[i].sprite2D = null;
			}
			break;
		}
		// Runs even when no case matched, so any other sprites that are no longer referenced are
		// released as well.
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// Bookkeeping after one sticker goes from 1 to 2. It raises and saves stickersProgress, checks
	/// the shown page for its completion bonus, recounts unplaced stickers, plays the bonus sound
	/// and updates the progress label. The handlers set the key to 2 before calling this, which
	/// CheckAlbumBonus needs in order to see the page as complete when its last sticker is placed.
	/// </summary>
	void Refresh ()
	{				
		newStickerCount = 0;
		// Each handler reaches this only from state 1, so progress rises once per sticker: 41
		// placed becomes 42 and the label reads "42/79".
		stickersProgress = stickersProgress + 1;
		PlayerPrefs.SetInt ("Stickers_Progress", stickersProgress);
		// Runs before AlbumNotifs and before the sound, so a bonus animation starts in the same
		// call as the placement that earned it.
		CheckAlbumBonus ();
		// AlbumNotifs rebuilds the count from scratch, so the reset above does not leave it at 0.
		AlbumNotifs ();
		Sound.sound.Bonus ();		
		stickersProgressLabel.text = stickersProgress.ToString () + "/" + stickersTotal.ToString ();
	}

	/// <summary>
	/// Click handler for page 1, sticker 0. It acts only when the sticker is in state 1, so clicks
	/// on unowned or already placed stickers do nothing. It places the sticker, stops its
	/// animation, turns autoplay off, sets full color and runs Refresh. Every other AlbumNStickerJ
	/// method repeats this for key "AlbumN_StickerJ" and albumN[J]. Page 1 has handlers for indices
	/// 0 to 3, so album1 needs at least four entries.
	/// </summary>
	public void Album1Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album1_Sticker0") == 1)
		{
			// Written before Refresh so that CheckAlbumBonus already sees this sticker as placed.
			PlayerPrefs.SetInt ("Album1_Sticker0", 2);
			// Halts the clip that autoplay started; without this the sticker would keep animating
			// after it is placed.
			album1 [0].GetComponent<Animation> ().Stop ();
			// Cleared so the next activation of the page does not start the clip again, since
			// CheckStickers only ever sets this flag to true.
			album1 [0].GetComponent<Animation> ().playAutomatically = false;
			// Same tint that CheckStickers gives state-2 stickers when the page is loaded again
			// later.
			album1 [0].color = Color.white;
			// Runs once per placement because the state check above fails on a second click.
			Refresh ();
		}
	}
	public void Album1Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album1_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album1_Sticker1", 2);
			album1 [1].GetComponent<Animation> ().Stop ();
			album1 [1].GetComponent<Animation> ().playAutomatically = false;
			album1 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album1Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album1_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album1_Sticker2", 2);
			album1 [2].GetComponent<Animation> ().Stop ();
			album1 [2].GetComponent<Animation> ().playAutomatically = false;
			album1 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album1Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album1_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album1_Sticker3", 2);
			album1 [3].GetComponent<Animation> ().Stop ();
			album1 [3].GetComponent<Animation> ().playAutomatically = false;
			album1 [3].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 2 has handlers for indices 0 to 4, so album2 needs at least five entries. These methods
	/// index the array directly, and a shorter array throws IndexOutOfRangeException.
	/// </summary>
	public void Album2Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album2_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album2_Sticker0", 2);
			album2 [0].GetComponent<Animation> ().Stop ();
			album2 [0].GetComponent<Animation> ().playAutomatically = false;
			album2 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album2Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album2_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album2_Sticker1", 2);
			album2 [1].GetComponent<Animation> ().Stop ();
			album2 [1].GetComponent<Animation> ().playAutomatically = false;
			album2 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album2Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album2_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album2_Sticker2", 2);
			album2 [2].GetComponent<Animation> ().Stop ();
			album2 [2].GetComponent<Animation> ().playAutomatically = false;
			album2 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album2Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album2_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album2_Sticker3", 2);
			album2 [3].GetComponent<Animation> ().Stop ();
			album2 [3].GetComponent<Animation> ().playAutomatically = false;
			album2 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album2Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album2_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album2_Sticker4", 2);
			album2 [4].GetComponent<Animation> ().Stop ();
			album2 [4].GetComponent<Animation> ().playAutomatically = false;
			album2 [4].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 3 has handlers for indices 0 to 3, so album3 needs at least four entries.
	/// </summary>
	public void Album3Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album3_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album3_Sticker0", 2);
			album3 [0].GetComponent<Animation> ().Stop ();
			album3 [0].GetComponent<Animation> ().playAutomatically = false;
			album3 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album3Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album3_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album3_Sticker1", 2);
			album3 [1].GetComponent<Animation> ().Stop ();
			album3 [1].GetComponent<Animation> ().playAutomatically = false;
			album3 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album3Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album3_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album3_Sticker2", 2);
			album3 [2].GetComponent<Animation> ().Stop ();
			album3 [2].GetComponent<Animation> ().playAutomatically = false;
			album3 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album3Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album3_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album3_Sticker3", 2);
			album3 [3].GetComponent<Animation> ().Stop ();
			album3 [3].GetComponent<Animation> ().playAutomatically = false;
			album3 [3].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 4 has handlers for indices 0 to 4, so album4 needs at least five entries.
	/// </summary>
	public void Album4Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album4_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album4_Sticker0", 2);
			album4 [0].GetComponent<Animation> ().Stop ();
			album4 [0].GetComponent<Animation> ().playAutomatically = false;
			album4 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album4Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album4_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album4_Sticker1", 2);
			album4 [1].GetComponent<Animation> ().Stop ();
			album4 [1].GetComponent<Animation> ().playAutomatically = false;
			album4 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album4Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album4_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album4_Sticker2", 2);
			album4 [2].GetComponent<Animation> ().Stop ();
			album4 [2].GetComponent<Animation> ().playAutomatically = false;
			album4 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album4Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album4_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album4_Sticker3", 2);
			album4 [3].GetComponent<Animation> ().Stop ();
			album4 [3].GetComponent<Animation> ().playAutomatically = false;
			album4 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album4Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album4_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album4_Sticker4", 2);
			album4 [4].GetComponent<Animation> ().Stop ();
			album4 [4].GetComponent<Animation> ().playAutomatically = false;
			album4 [4].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 5 has handlers for indices 0 to 4. The bonus check in Refresh tests whichever page
	/// albumOrder names when this runs.
	/// </summary>
	public void Album5Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album5_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album5_Sticker0", 2);
			album5 [0].GetComponent<Animation> ().Stop ();
			album5 [0].GetComponent<Animation> ().playAutomatically = false;
			album5 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album5Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album5_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album5_Sticker1", 2);
			album5 [1].GetComponent<Animation> ().Stop ();
			album5 [1].GetComponent<Animation> ().playAutomatically = false;
			album5 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album5Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album5_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album5_Sticker2", 2);
			album5 [2].GetComponent<Animation> ().Stop ();
			album5 [2].GetComponent<Animation> ().playAutomatically = false;
			album5 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album5Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album5_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album5_Sticker3", 2);
			album5 [3].GetComponent<Animation> ().Stop ();
			album5 [3].GetComponent<Animation> ().playAutomatically = false;
			album5 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album5Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album5_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album5_Sticker4", 2);
			album5 [4].GetComponent<Animation> ().Stop ();
			album5 [4].GetComponent<Animation> ().playAutomatically = false;
			album5 [4].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 6 has handlers for indices 0 to 2, so album6 needs at least three entries.
	/// </summary>
	public void Album6Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album6_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album6_Sticker0", 2);
			album6 [0].GetComponent<Animation> ().Stop ();
			album6 [0].GetComponent<Animation> ().playAutomatically = false;
			album6 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album6Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album6_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album6_Sticker1", 2);
			album6 [1].GetComponent<Animation> ().Stop ();
			album6 [1].GetComponent<Animation> ().playAutomatically = false;
			album6 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album6Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album6_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album6_Sticker2", 2);
			album6 [2].GetComponent<Animation> ().Stop ();
			album6 [2].GetComponent<Animation> ().playAutomatically = false;
			album6 [2].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 7 has handlers for indices 0 to 2, so album7 needs at least three entries.
	/// </summary>
	public void Album7Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album7_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album7_Sticker0", 2);
			album7 [0].GetComponent<Animation> ().Stop ();
			album7 [0].GetComponent<Animation> ().playAutomatically = false;
			album7 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album7Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album7_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album7_Sticker1", 2);
			album7 [1].GetComponent<Animation> ().Stop ();
			album7 [1].GetComponent<Animation> ().playAutomatically = false;
			album7 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album7Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album7_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album7_Sticker2", 2);
			album7 [2].GetComponent<Animation> ().Stop ();
			album7 [2].GetComponent<Animation> ().playAutomatically = false;
			album7 [2].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 8 has handlers for indices 0 to 4, so album8 needs at least five entries.
	/// </summary>
	public void Album8Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album8_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album8_Sticker0", 2);
			album8 [0].GetComponent<Animation> ().Stop ();
			album8 [0].GetComponent<Animation> ().playAutomatically = false;
			album8 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album8Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album8_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album8_Sticker1", 2);
			album8 [1].GetComponent<Animation> ().Stop ();
			album8 [1].GetComponent<Animation> ().playAutomatically = false;
			album8 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album8Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album8_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album8_Sticker2", 2);
			album8 [2].GetComponent<Animation> ().Stop ();
			album8 [2].GetComponent<Animation> ().playAutomatically = false;
			album8 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album8Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album8_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album8_Sticker3", 2);
			album8 [3].GetComponent<Animation> ().Stop ();
			album8 [3].GetComponent<Animation> ().playAutomatically = false;
			album8 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album8Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album8_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album8_Sticker4", 2);
			album8 [4].GetComponent<Animation> ().Stop ();
			album8 [4].GetComponent<Animation> ().playAutomatically = false;
			album8 [4].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 9 has handlers for indices 0 to 4, so album9 needs at least five entries.
	/// </summary>
	public void Album9Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album9_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album9_Sticker0", 2);
			album9 [0].GetComponent<Animation> ().Stop ();
			album9 [0].GetComponent<Animation> ().playAutomatically = false;
			album9 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album9Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album9_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album9_Sticker1", 2);
			album9 [1].GetComponent<Animation> ().Stop ();
			album9 [1].GetComponent<Animation> ().playAutomatically = false;
			album9 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album9Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album9_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album9_Sticker2", 2);
			album9 [2].GetComponent<Animation> ().Stop ();
			album9 [2].GetComponent<Animation> ().playAutomatically = false;
			album9 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album9Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album9_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album9_Sticker3", 2);
			album9 [3].GetComponent<Animation> ().Stop ();
			album9 [3].GetComponent<Animation> ().playAutomatically = false;
			album9 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album9Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album9_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album9_Sticker4", 2);
			album9 [4].GetComponent<Animation> ().Stop ();
			album9 [4].GetComponent<Animation> ().playAutomatically = false;
			album9 [4].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 10 has handlers for indices 0 to 6, the largest set, so album10 needs at least seven
	/// entries.
	/// </summary>
	public void Album10Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album10_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album10_Sticker0", 2);
			album10 [0].GetComponent<Animation> ().Stop ();
			album10 [0].GetComponent<Animation> ().playAutomatically = false;
			album10 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album10Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album10_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album10_Sticker1", 2);
			album10 [1].GetComponent<Animation> ().Stop ();
			album10 [1].GetComponent<Animation> ().playAutomatically = false;
			album10 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album10Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album10_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album10_Sticker2", 2);
			album10 [2].GetComponent<Animation> ().Stop ();
			album10 [2].GetComponent<Animation> ().playAutomatically = false;
			album10 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album10Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album10_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album10_Sticker3", 2);
			album10 [3].GetComponent<Animation> ().Stop ();
			album10 [3].GetComponent<Animation> ().playAutomatically = false;
			album10 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album10Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album10_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album10_Sticker4", 2);
			album10 [4].GetComponent<Animation> ().Stop ();
			album10 [4].GetComponent<Animation> ().playAutomatically = false;
			album10 [4].color = Color.white;
			Refresh ();
		}
	}	
	/// <summary>
	/// Index 5 has handlers only on pages 10, 15 and 16, and index 6 only on page 10.
	/// </summary>
	public void Album10Sticker5()
	{
		if (PlayerPrefs.GetInt ("Album10_Sticker5") == 1)
		{
			PlayerPrefs.SetInt ("Album10_Sticker5", 2);
			album10 [5].GetComponent<Animation> ().Stop ();
			album10 [5].GetComponent<Animation> ().playAutomatically = false;
			album10 [5].color = Color.white;
			Refresh ();
		}
	}	
	public void Album10Sticker6()
	{
		if (PlayerPrefs.GetInt ("Album10_Sticker6") == 1)
		{
			PlayerPrefs.SetInt ("Album10_Sticker6", 2);
			album10 [6].GetComponent<Animation> ().Stop ();
			album10 [6].GetComponent<Animation> ().playAutomatically = false;
			album10 [6].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 11 has handlers for indices 0 to 4, so album11 needs at least five entries.
	/// </summary>
	public void Album11Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album11_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album11_Sticker0", 2);
			album11 [0].GetComponent<Animation> ().Stop ();
			album11 [0].GetComponent<Animation> ().playAutomatically = false;
			album11 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album11Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album11_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album11_Sticker1", 2);
			album11 [1].GetComponent<Animation> ().Stop ();
			album11 [1].GetComponent<Animation> ().playAutomatically = false;
			album11 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album11Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album11_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album11_Sticker2", 2);
			album11 [2].GetComponent<Animation> ().Stop ();
			album11 [2].GetComponent<Animation> ().playAutomatically = false;
			album11 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album11Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album11_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album11_Sticker3", 2);
			album11 [3].GetComponent<Animation> ().Stop ();
			album11 [3].GetComponent<Animation> ().playAutomatically = false;
			album11 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album11Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album11_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album11_Sticker4", 2);
			album11 [4].GetComponent<Animation> ().Stop ();
			album11 [4].GetComponent<Animation> ().playAutomatically = false;
			album11 [4].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 12 has handlers for indices 0 to 4, so album12 needs at least five entries.
	/// </summary>
	public void Album12Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album12_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album12_Sticker0", 2);
			album12 [0].GetComponent<Animation> ().Stop ();
			album12 [0].GetComponent<Animation> ().playAutomatically = false;
			album12 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album12Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album12_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album12_Sticker1", 2);
			album12 [1].GetComponent<Animation> ().Stop ();
			album12 [1].GetComponent<Animation> ().playAutomatically = false;
			album12 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album12Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album12_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album12_Sticker2", 2);
			album12 [2].GetComponent<Animation> ().Stop ();
			album12 [2].GetComponent<Animation> ().playAutomatically = false;
			album12 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album12Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album12_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album12_Sticker3", 2);
			album12 [3].GetComponent<Animation> ().Stop ();
			album12 [3].GetComponent<Animation> ().playAutomatically = false;
			album12 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album12Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album12_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album12_Sticker4", 2);
			album12 [4].GetComponent<Animation> ().Stop ();
			album12 [4].GetComponent<Animation> ().playAutomatically = false;
			album12 [4].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 13 has handlers for indices 0 and 1 only, so album13 needs at least two entries.
	/// </summary>
	public void Album13Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album13_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album13_Sticker0", 2);
			album13 [0].GetComponent<Animation> ().Stop ();
			album13 [0].GetComponent<Animation> ().playAutomatically = false;
			album13 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album13Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album13_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album13_Sticker1", 2);
			album13 [1].GetComponent<Animation> ().Stop ();
			album13 [1].GetComponent<Animation> ().playAutomatically = false;
			album13 [1].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 14 has handlers for indices 0 to 3, so album14 needs at least four entries.
	/// </summary>
	public void Album14Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album14_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album14_Sticker0", 2);
			album14 [0].GetComponent<Animation> ().Stop ();
			album14 [0].GetComponent<Animation> ().playAutomatically = false;
			album14 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album14Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album14_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album14_Sticker1", 2);
			album14 [1].GetComponent<Animation> ().Stop ();
			album14 [1].GetComponent<Animation> ().playAutomatically = false;
			album14 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album14Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album14_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album14_Sticker2", 2);
			album14 [2].GetComponent<Animation> ().Stop ();
			album14 [2].GetComponent<Animation> ().playAutomatically = false;
			album14 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album14Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album14_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album14_Sticker3", 2);
			album14 [3].GetComponent<Animation> ().Stop ();
			album14 [3].GetComponent<Animation> ().playAutomatically = false;
			album14 [3].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 15 has handlers for indices 0 to 5, so album15 needs at least six entries.
	/// </summary>
	public void Album15Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album15_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album15_Sticker0", 2);
			album15 [0].GetComponent<Animation> ().Stop ();
			album15 [0].GetComponent<Animation> ().playAutomatically = false;
			album15 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album15Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album15_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album15_Sticker1", 2);
			album15 [1].GetComponent<Animation> ().Stop ();
			album15 [1].GetComponent<Animation> ().playAutomatically = false;
			album15 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album15Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album15_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album15_Sticker2", 2);
			album15 [2].GetComponent<Animation> ().Stop ();
			album15 [2].GetComponent<Animation> ().playAutomatically = false;
			album15 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album15Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album15_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album15_Sticker3", 2);
			album15 [3].GetComponent<Animation> ().Stop ();
			album15 [3].GetComponent<Animation> ().playAutomatically = false;
			album15 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album15Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album15_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album15_Sticker4", 2);
			album15 [4].GetComponent<Animation> ().Stop ();
			album15 [4].GetComponent<Animation> ().playAutomatically = false;
			album15 [4].color = Color.white;
			Refresh ();
		}
	}
	public void Album15Sticker5()
	{
		if (PlayerPrefs.GetInt ("Album15_Sticker5") == 1)
		{
			PlayerPrefs.SetInt ("Album15_Sticker5", 2);
			album15 [5].GetComponent<Animation> ().Stop ();
			album15 [5].GetComponent<Animation> ().playAutomatically = false;
			album15 [5].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 16 has handlers for indices 0 to 5, so album16 needs at least six entries.
	/// </summary>
	public void Album16Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album16_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album16_Sticker0", 2);
			album16 [0].GetComponent<Animation> ().Stop ();
			album16 [0].GetComponent<Animation> ().playAutomatically = false;
			album16 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album16Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album16_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album16_Sticker1", 2);
			album16 [1].GetComponent<Animation> ().Stop ();
			album16 [1].GetComponent<Animation> ().playAutomatically = false;
			album16 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album16Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album16_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album16_Sticker2", 2);
			album16 [2].GetComponent<Animation> ().Stop ();
			album16 [2].GetComponent<Animation> ().playAutomatically = false;
			album16 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album16Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album16_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album16_Sticker3", 2);
			album16 [3].GetComponent<Animation> ().Stop ();
			album16 [3].GetComponent<Animation> ().playAutomatically = false;
			album16 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album16Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album16_Sticker4") == 1)
		{
			PlayerPrefs.SetInt ("Album16_Sticker4", 2);
			album16 [4].GetComponent<Animation> ().Stop ();
			album16 [4].GetComponent<Animation> ().playAutomatically = false;
			album16 [4].color = Color.white;
			Refresh ();
		}
	}
	public void Album16Sticker5()
	{
		if (PlayerPrefs.GetInt ("Album16_Sticker5") == 1)
		{
			PlayerPrefs.SetInt ("Album16_Sticker5", 2);
			album16 [5].GetComponent<Animation> ().Stop ();
			album16 [5].GetComponent<Animation> ().playAutomatically = false;
			album16 [5].color = Color.white;
			Refresh ();
		}
	}

	/// <summary>
	/// Page 17 has handlers for indices 0 to 4, so album17 needs at least five entries. Together
	/// with the pages above, this gives the 79 handlers that stickersTotal matches.
	/// </summary>
	public void Album17Sticker0()
	{
		if (PlayerPrefs.GetInt ("Album17_Sticker0") == 1)
		{
			PlayerPrefs.SetInt ("Album17_Sticker0", 2);
			album17 [0].GetComponent<Animation> ().Stop ();
			album17 [0].GetComponent<Animation> ().playAutomatically = false;
			album17 [0].color = Color.white;
			Refresh ();
		}
	}
	public void Album17Sticker1()
	{
		if (PlayerPrefs.GetInt ("Album17_Sticker1") == 1)
		{
			PlayerPrefs.SetInt ("Album17_Sticker1", 2);
			album17 [1].GetComponent<Animation> ().Stop ();
			album17 [1].GetComponent<Animation> ().playAutomatically = false;
			album17 [1].color = Color.white;
			Refresh ();
		}
	}
	public void Album17Sticker2()
	{
		if (PlayerPrefs.GetInt ("Album17_Sticker2") == 1)
		{
			PlayerPrefs.SetInt ("Album17_Sticker2", 2);
			album17 [2].GetComponent<Animation> ().Stop ();
			album17 [2].GetComponent<Animation> ().playAutomatically = false;
			album17 [2].color = Color.white;
			Refresh ();
		}
	}
	public void Album17Sticker3()
	{
		if (PlayerPrefs.GetInt ("Album17_Sticker3") == 1)
		{
			PlayerPrefs.SetInt ("Album17_Sticker3", 2);
			album17 [3].GetComponent<Animation> ().Stop ();
			album17 [3].GetComponent<Animation> ().playAutomatically = false;
			album17 [3].color = Color.white;
			Refresh ();
		}
	}
	public void Album17Sticker4()
	{
		if (PlayerPrefs.GetInt ("Album17_Sticker4") == 1)
		{
			// Placing this sticker can complete page 17 and trigger its bonus through Refresh when
			// page 17 is the page shown.
			PlayerPrefs.SetInt ("Album17_Sticker4", 2);
			album17 [4].GetComponent<Animation> ().Stop ();
			album17 [4].GetComponent<Animation> ().playAutomatically = false;
			album17 [4].color = Color.white;
			Refresh ();
		}
	}
}
