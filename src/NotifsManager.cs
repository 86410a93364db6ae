/*
 * Computes and shows the badges that mark newly unlocked items in the shop, dressing and
 * decoration menus, plus plain on/off markers for the wheel, travel and achievement buttons. Each
 * item category is counted by comparing the player's level, parsed from a shared label, with that
 * category's level thresholds, and counting items whose PlayerPrefs flag is still 0. Category
 * counts are kept in static fields and summed into dressing and per-room totals. Those totals are
 * summed again with the market and sticker counts into the shop badge. Start clears the once-only
 * guards first, then builds every badge.
 */
using UnityEngine;

/// <summary>
/// The count and guard fields are static, so values computed here are shared by every instance and
/// are kept until the methods that set them run again.
/// </summary>
public class NotifsManager : MonoBehaviour
{
    // Init notifs
    public GameObject decoRoom;
    public UILabel decoRoomLabel;
    /// <summary>
    /// Sum of the five bedroom category counts, set by InitDecoRoomNotifs and read by
    /// InitShopRoomNotifs.
    /// </summary>
    public static int decoRoomCount = 0;

    public GameObject decoLiving;
    public UILabel decoLivingLabel;
    /// <summary>
    /// Sum of the five living-room category counts, set by InitDecoLivingNotifs and read by
    /// InitShopLivingNotifs.
    /// </summary>
    public static int decoLivingCount;

    public GameObject decoBathroom;
    public UILabel decoBathroomLabel;
    public static int decoBathroomCount;

    public GameObject decoKitchen;
    public UILabel decoKitchenLabel;
    public static int decoKitchenCount;

    public GameObject shop;
    public UILabel shopLabel;
    public static int shopCount;

    public GameObject skin;
    public UILabel skinLabel;
    public static int skinCount;

    public GameObject eyes;
    public UILabel eyesLabel;
    public static int eyesCount;

    public GameObject hat;
    public UILabel hatLabel;
    public static int hatCount;

    public GameObject cloth;
    public UILabel clothLabel;
    public static int clothCount;

    public GameObject glasses;
    public UILabel glassesLabel;
    public static int glassesCount;

    public GameObject skyLiving;
    public UILabel skyLivingLabel;
    public static int skyLivingCount;

    public GameObject leftLiving;
    public UILabel leftLivingLabel;
    public static int leftLivingCount;

    public GameObject groundLiving;
    public UILabel groundLivingLabel;
    public static int groundLivingCount;

    public GameObject rightLiving;
    public UILabel rightLivingLabel;
    public static int rightLivingCount;

    public GameObject carpetLiving;
    public UILabel carpetLivingLabel;
    public static int carpetLivingCount;

    public GameObject wallBathroom;
    public UILabel wallBathroomLabel;
    public static int wallBathroomCount;

    public GameObject mirrorBathroom;
    public UILabel mirrorBathroomLabel;
    public static int mirrorBathroomCount;

    public GameObject towelBathroom;
    public UILabel towelBathroomLabel;
    public static int towelBathroomCount;

    public GameObject groundBathroom;
    public UILabel groundBathroomLabel;
    public static int groundBathroomCount;

    public GameObject carpetBathroom;
    public UILabel carpetBathroomLabel;
    public static int carpetBathroomCount;

    public GameObject wallRoom;
    public UILabel wallRoomLabel;
    public static int wallRoomCount;

    public GameObject bedRoom;
    public UILabel bedRoomLabel;
    public static int bedRoomCount;

    public GameObject shelfRoom;
    public UILabel shelfRoomLabel;
    public static int shelfRoomCount;

    public GameObject pillowRoom;
    public UILabel pillowRoomLabel;
    public static int pillowRoomCount;

    public GameObject lampRoom;
    public UILabel lampRoomLabel;
    public static int lampRoomCount;

    public GameObject wallKitchen;
    public UILabel wallKitchenLabel;
    public static int wallKitchenCount;

    public GameObject windowKitchen;
    public UILabel windowKitchenLabel;
    public static int windowKitchenCount;

    public GameObject fridgeKitchen;
    public UILabel fridgeKitchenLabel;
    public static int fridgeKitchenCount;

    public GameObject tableKitchen;
    public UILabel tableKitchenLabel;
    public static int tableKitchenCount;

    /// <summary>
    /// The wheel, travel and achievement markers carry no number; they are only shown or hidden.
    /// </summary>
    public GameObject wheel;

    public GameObject travel;

    public GameObject achievement;

    public GameObject market;
    public UILabel marketLabel;
    public static int marketCount;

    public GameObject dressing;
    public UILabel dressingLabel;
    public static int dressingCount;

    /// <summary>
    /// album and albumLabel are read with the same index in InitAlbumNotifs, so albumLabel needs an
    /// entry for every album element.
    /// </summary>
    public GameObject[] album;
    public UILabel[] albumLabel;
    public static int[] albumCount;

    /// <summary>
    /// Supplies the levelRequired array of every dressing and decoration category, so it must be
    /// assigned before Start runs.
    /// </summary>
    public Custom custom;
    public NotifsManager notifsGO;
    /// <summary>
    /// Filled in Awake from the inspector reference notifsGO, giving static access to this
    /// instance.
    /// </summary>
    public static NotifsManager notifs;
    /// <summary>
    /// Once-only guards: each total method recounts only while its flag is false and sets it to
    /// true at the end.
    /// </summary>
    public static bool isDressingInit;
    public static bool isDecoLivingInit;
    public static bool isDecoRoomInit;
    public static bool isDecoKitchenInit;
    public static bool isDecoBathroomInit;

    private void Awake()
    {
        // Awake runs before this object's Start, so notifs is set before any badge is built.
        notifs = notifsGO;
    }

    // Use this for initialization
    void Start ()
    {
        // The guards are cleared first so that the total methods reached through InitShopNotifs
        // recount instead of keeping totals from an earlier run.
        Init();
        InitAchievementNotifs();
        InitTravelNotifs();
        InitWheelNotifs();
        InitShopNotifs();
    }

    /// <summary>
    /// Clears all five guards so the next call to each total method recounts. Being static, it can
    /// be called without an instance.
    /// </summary>
    public static void Init()
    {
        isDressingInit = false;
        isDecoLivingInit = false;
        isDecoRoomInit = false;
        isDecoKitchenInit = false;
        isDecoBathroomInit = false;
    }

    public void InitShopNotifs()
    {
        // Dressing and market counts come first because every room's shop total adds dressingCount
        // and marketCount.
        InitDressingNotifs();
        InitMarketNotifs();

        // Each InitShop…Notifs call rewrites the same shop badge, so the last created room in this
        // order decides it. With all four rooms created, the badge shows the living-room sum.
        if (Custom.isBathroomCreated == true)
        {
            InitDecoBathroomNotifs();
            InitShopBathroomNotifs();
        }
        if (Custom.isRoomCreated == true)
        {
            InitDecoRoomNotifs();
            InitShopRoomNotifs();
        }
        if (Custom.isKitchenCreated == true)
        {
            InitDecoKitchenNotifs();
            InitShopKitchenNotifs();
        }
        if (Custom.isLivingCreated == true)
        {
            InitDecoLivingNotifs();
            InitShopLivingNotifs();
        }
    }

    /// <summary>
    /// The shop badge for the living room adds the market, new-sticker, dressing and living
    /// decoration counts. Example: 2 + 0 + 3 + 1 gives a badge of 6. A sum of 0 hides the badge.
    /// </summary>
    public void InitShopLivingNotifs()
    {
        if ((marketCount + Album.newStickerCount + dressingCount + decoLivingCount) == 0)
        {
            NGUITools.SetActive(shop, false);
        }
        else
        {
            NGUITools.SetActive(shop, true);
            shopLabel.text = (marketCount + Album.newStickerCount + dressingCount + decoLivingCount).ToString();
        }
    }

    /// <summary>
    /// Same rule as the living-room version, but it adds decoRoomCount as last computed by
    /// InitDecoRoomNotifs.
    /// </summary>
    public void InitShopRoomNotifs()
    {
        if ((marketCount + Album.newStickerCount + dressingCount + decoRoomCount) == 0)
        {
            NGUITools.SetActive(shop, false);
        }
        else
        {
            NGUITools.SetActive(shop, true);
            shopLabel.text = (marketCount + Album.newStickerCount + dressingCount + decoRoomCount).ToString();
        }
    }
    /// <summary>
    /// Same rule, but it adds decoBathroomCount. If the bathroom total was never computed, that
    /// field still holds 0.
    /// </summary>
    public void InitShopBathroomNotifs()
    {
        if ((marketCount + Album.newStickerCount + dressingCount + decoBathroomCount) == 0)
        {
            NGUITools.SetActive(shop, false);
        }
        else
        {
            NGUITools.SetActive(shop, true);
            shopLabel.text = (marketCount + Album.newStickerCount + dressingCount + decoBathroomCount).ToString();
        }
    }

    /// <summary>
    /// Same rule, but it adds decoKitchenCount.
    /// </summary>
    public void InitShopKitchenNotifs()
    {
        if ((marketCount + Album.newStickerCount + dressingCount + decoKitchenCount) == 0)
        {
            NGUITools.SetActive(shop, false);
        }
        else
        {
            NGUITools.SetActive(shop, true);
            shopLabel.text = (marketCount + Album.newStickerCount + dressingCount + decoKitchenCount).ToString();
        }
    }

    /// <summary>
    /// Counts market tiers 2 through 6 that the current level has reached and whose
    /// Market{n}_Notifs flag is 0; tiers 0 and 1 are never counted. Example: with thresholds 5, 8,
    /// 12, 15 and 20 for tiers 2 to 6, at level 10 with no flags saved, tiers 2 and 3 qualify and
    /// the badge shows 2.
    /// </summary>
    public void InitMarketNotifs()
    {
        // Reset so that repeated calls recount rather than add to the previous total.
        marketCount = 0;

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a reached tier counts as
        // new until its flag is stored as nonzero. int.Parse throws if the level label does not
        // hold a whole number.
        if ((int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[2]) && (PlayerPrefs.GetInt("Market2_Notifs") == 0))
        {
            marketCount++;
        }
        if ((int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[3]) && (PlayerPrefs.GetInt("Market3_Notifs") == 0))
        {
            marketCount++;
        }
        if ((int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[4]) && (PlayerPrefs.GetInt("Market4_Notifs") == 0))
        {
            marketCount++;
        }
        if ((int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[5]) && (PlayerPrefs.GetInt("Market5_Notifs") == 0))
        {
            marketCount++;
        }
        if ((int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[6]) && (PlayerPrefs.GetInt("Market6_Notifs") == 0))
        {
            marketCount++;
        }

        // The market badge is hidden when nothing qualifies. Otherwise it shows the count.
        if (marketCount == 0)
        {
            NGUITools.SetActive(market, false);
        }
        else
        {
            NGUITools.SetActive(market, true);
            marketLabel.text = marketCount.ToString();
        }
    }

    public void InitWheelNotifs()
    {
        // An unsaved WheelCount also reads as 0, so the marker is shown on a fresh install.
        if (PlayerPrefs.GetInt("WheelCount") == 0)
        {
            NGUITools.SetActive(wheel, true);
        }
        else
        {
            NGUITools.SetActive(wheel, false);
        }
    }

    /// <summary>
    /// Writes the same sticker count to every album badge and shows them all, or hides them all
    /// when the count is 0.
    /// </summary>
    public void InitAlbumNotifs()
    {
        if (Album.newStickerCount == 0)
        {
            for (int i = 0; i < album.Length; i++)
            {
                NGUITools.SetActive(album[i], false);
            }
        }
        else
        {
            for (int i = 0; i < album.Length; i++)
            {
                albumLabel[i].text= Album.newStickerCount.ToString();
                NGUITools.SetActive(album[i], true);
            }
        }
    }

    public void InitAchievementNotifs()
    {
        // Shown while Achievement_Notifs is 0 or unset; any other stored value hides the marker.
        if (PlayerPrefs.GetInt("Achievement_Notifs") == 0)
        {
            NGUITools.SetActive(achievement, true);
        }
        else
        {
            NGUITools.SetActive(achievement, false);
        }
    }

    public void InitTravelNotifs()
    {
        // Shown when TravelCount is 0 or Travel_Like_Bonus is nonzero. It is hidden only when
        // TravelCount is nonzero and Travel_Like_Bonus is 0.
        if ((PlayerPrefs.GetInt("TravelCount") == 0) || (PlayerPrefs.GetInt("Travel_Like_Bonus") != 0))
        {
            NGUITools.SetActive(travel, true);
        }
        else
        {
            NGUITools.SetActive(travel, false);
        }
    }

    /// <summary>
    /// Recounts the five dressing categories into dressingCount, but only while the guard is false.
    /// A second call before Init therefore does nothing and leaves the badge as it was. Example:
    /// hat 1, cloth 0, eyes 2, skin 0 and glasses 0 give a badge of 3.
    /// </summary>
    public void InitDressingNotifs()
    {
        if (isDressingInit == false)
        {
            InitHatNotifs();
            InitClothNotifs();
            InitEyesNotifs();
            InitSkinNotifs();
            InitGlassesNotifs();
            dressingCount = hatCount + clothCount + eyesCount + skinCount + glassesCount;
            if (dressingCount == 0)
            {
                NGUITools.SetActive(dressing, false);
            }
            else
            {
                dressingLabel.text = dressingCount.ToString();
                NGUITools.SetActive(dressing, true);
            }
            // Set last, because each category method called above clears the same guard. Placed
            // earlier, it would end up false again.
            isDressingInit = true;
        }
    }
    
    /// <summary>
    /// Recounts the five living-room categories into decoLivingCount under the same guard pattern
    /// as the dressing total.
    /// </summary>
    public void InitDecoLivingNotifs()
    {
        if (isDecoLivingInit == false)
        {
            InitSkyLivingNotifs();
            InitGroundLivingNotifs();
            InitLeftLivingNotifs();
            InitRightLivingNotifs();
            InitCarpetLivingNotifs();
            decoLivingCount = skyLivingCount + groundLivingCount + leftLivingCount + rightLivingCount + carpetLivingCount;
            if (decoLivingCount == 0)
            {
                NGUITools.SetActive(decoLiving, false);
            }
            else
            {
                decoLivingLabel.text = decoLivingCount.ToString();
                NGUITools.SetActive(decoLiving, true);
            }
            isDecoLivingInit = true;
        }
    }

    /// <summary>
    /// Recounts wall, shelf, bed, pillow and lamp into decoRoomCount, only while isDecoRoomInit is
    /// false.
    /// </summary>
    public void InitDecoRoomNotifs()
    {
        if (isDecoRoomInit == false)
        {
            InitWallRoomNotifs();
            InitShelfRoomNotifs();
            InitBedRoomNotifs();
            InitPillowRoomNotifs();
            InitLampRoomNotifs();
            decoRoomCount = wallRoomCount + shelfRoomCount + bedRoomCount + pillowRoomCount + lampRoomCount;
            if (decoRoomCount == 0)
            {
                NGUITools.SetActive(decoRoom, false);
            }
            else
            {
                decoRoomLabel.text = decoRoomCount.ToString();
                NGUITools.SetActive(decoRoom, true);
            }
            isDecoRoomInit = true;
        }
    }

    /// <summary>
    /// Recounts the kitchen categories into decoKitchenCount, only while isDecoKitchenInit is
    /// false.
    /// </summary>
    public void InitDecoKitchenNotifs()
    {
        if (isDecoKitchenInit == false)
        {
            InitWallKitchenNotifs();
            InitFridgeKitchenNotifs();
            InitTableKitchenNotifs();
            InitWindowKitchenNotifs();
            // The kitchen sums four categories rather than five.
            decoKitchenCount = wallKitchenCount + fridgeKitchenCount + tableKitchenCount + windowKitchenCount;
            if (decoKitchenCount == 0)
            {
                NGUITools.SetActive(decoKitchen, false);
            }
            else
            {
                decoKitchenLabel.text = decoKitchenCount.ToString();
                NGUITools.SetActive(decoKitchen, true);
            }
            isDecoKitchenInit = true;
        }
    }
    
    /// <summary>
    /// Recounts the five bathroom categories into decoBathroomCount, only while isDecoBathroomInit
    /// is false.
    /// </summary>
    public void InitDecoBathroomNotifs()
    {
        if (isDecoBathroomInit == false)
        {
            InitWallBathroomNotifs();
            InitGroundBathroomNotifs();
            InitMirrorBathroomNotifs();
            InitTowelBathroomNotifs();
            InitCarpetBathroomNotifs();
            decoBathroomCount = wallBathroomCount + groundBathroomCount + mirrorBathroomCount + carpetBathroomCount + towelBathroomCount;
            if (decoBathroomCount == 0)
            {
                NGUITools.SetActive(decoBathroom, false);
            }
            else
            {
                decoBathroomLabel.text = decoBathroomCount.ToString();
                NGUITools.SetActive(decoBathroom, true);
            }
            isDecoBathroomInit = true;
        }
    }

    /// <summary>
    /// Counts the bathroom wall items whose required level is reached and whose
    /// Bathroom_Notifs_Wall{i} flag is 0; the key suffix is the item's index. Clearing the bathroom
    /// guard here lets InitDecoBathroomNotifs recompute on its next call, even when this method is
    /// called on its own.
    /// </summary>
    public void InitWallBathroomNotifs()
    {
        isDecoBathroomInit = false;
        wallBathroomCount = 0;

        for (int i = 0; i < custom.bathroomWall.levelRequired.Length; i++)
        {
            // Example: levelRequired {1, 4, 9} at level 5 with no flags saved counts items 0 and
            // 1, giving 2. Item 2 is skipped until level 9. The level label is parsed again on
            // each pass.
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.bathroomWall.levelRequired[i]) && (PlayerPrefs.GetInt("Bathroom_Notifs_Wall" + i) == 0))
            {
                wallBathroomCount++;
                // The label is rewritten on each match, so after the loop it holds the final
                // count.
                wallBathroomLabel.text = wallBathroomCount.ToString();
                NGUITools.SetActive(wallBathroom, true);
            }
        }
        
        // Visibility is settled after the loop. With an empty levelRequired array or no matches,
        // the count stays 0 and the badge is hidden.
        if (wallBathroomCount == 0)
        {
            NGUITools.SetActive(wallBathroom, false);
        }
        else
        {
            NGUITools.SetActive(wallBathroom, true);
        }
    }
    /// <summary>
    /// Same counting pattern for bathroom ground items, keyed Bathroom_Notifs_Ground{i}.
    /// </summary>
    public void InitGroundBathroomNotifs()
    {
        isDecoBathroomInit = false;
        groundBathroomCount = 0;

        for (int i = 0; i < custom.bathroomGround.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.bathroomGround.levelRequired[i]) && (PlayerPrefs.GetInt("Bathroom_Notifs_Ground" + i) == 0))
            {
                groundBathroomCount++;
                groundBathroomLabel.text = groundBathroomCount.ToString();
                NGUITools.SetActive(groundBathroom, true);
            }
        }

        if (groundBathroomCount == 0)
        {
            NGUITools.SetActive(groundBathroom, false);
        }
        else
        {
            NGUITools.SetActive(groundBathroom, true);
        }
    }

    /// <summary>
    /// Same pattern for bathroom mirror items, keyed Bathroom_Notifs_Mirror{i}. It also clears the
    /// bathroom guard.
    /// </summary>
    public void InitMirrorBathroomNotifs()
    {
        isDecoBathroomInit = false;
        mirrorBathroomCount = 0;

        for (int i = 0; i < custom.bathroomMirror.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.bathroomMirror.levelRequired[i]) && (PlayerPrefs.GetInt("Bathroom_Notifs_Mirror" + i) == 0))
            {
                mirrorBathroomCount++;
                mirrorBathroomLabel.text = mirrorBathroomCount.ToString();
                NGUITools.SetActive(mirrorBathroom, true);
            }
        }

        if (mirrorBathroomCount == 0)
        {
            NGUITools.SetActive(mirrorBathroom, false);
        }
        else
        {
            NGUITools.SetActive(mirrorBathroom, true);
        }
    }

    /// <summary>
    /// Same pattern for bathroom carpet items, keyed Bathroom_Notifs_Carpet{i}.
    /// </summary>
    public void InitCarpetBathroomNotifs()
    {
        isDecoBathroomInit = false;
        carpetBathroomCount = 0;

        for (int i = 0; i < custom.bathroomCarpet.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.bathroomCarpet.levelRequired[i]) && (PlayerPrefs.GetInt("Bathroom_Notifs_Carpet" + i) == 0))
            {
                carpetBathroomCount++;
                carpetBathroomLabel.text = carpetBathroomCount.ToString();
                NGUITools.SetActive(carpetBathroom, true);
            }
        }

        if (carpetBathroomCount == 0)
        {
            NGUITools.SetActive(carpetBathroom, false);
        }
        else
        {
            NGUITools.SetActive(carpetBathroom, true);
        }
    }

    /// <summary>
    /// Same pattern for bathroom towel items, keyed Bathroom_Notifs_Towel{i}.
    /// InitDecoBathroomNotifs calls it fourth, but the total is a plain sum, so the order does not
    /// change it.
    /// </summary>
    public void InitTowelBathroomNotifs()
    {
        isDecoBathroomInit = false;
        towelBathroomCount = 0;

        for (int i = 0; i < custom.bathroomTowel.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.bathroomTowel.levelRequired[i]) && (PlayerPrefs.GetInt("Bathroom_Notifs_Towel" + i) == 0))
            {
                towelBathroomCount++;
                towelBathroomLabel.text = towelBathroomCount.ToString();
                NGUITools.SetActive(towelBathroom, true);
            }
        }

        if (towelBathroomCount == 0)
        {
            NGUITools.SetActive(towelBathroom, false);
        }
        else
        {
            NGUITools.SetActive(towelBathroom, true);
        }
    }
    
    /// <summary>
    /// Kitchen wall items, keyed Kitchen_Notifs_Wall{i}. Clearing isDecoKitchenInit lets the
    /// kitchen total recount on its next call.
    /// </summary>
    public void InitWallKitchenNotifs()
    {
        isDecoKitchenInit = false;
        wallKitchenCount = 0;

        for (int i = 0; i < custom.kitchenWall.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.kitchenWall.levelRequired[i]) && (PlayerPrefs.GetInt("Kitchen_Notifs_Wall" + i) == 0))
            {
                wallKitchenCount++;
                wallKitchenLabel.text = wallKitchenCount.ToString();
                NGUITools.SetActive(wallKitchen, true);
            }
        }

        if (wallKitchenCount == 0)
        {
            NGUITools.SetActive(wallKitchen, false);
        }
        else
        {
            NGUITools.SetActive(wallKitchen, true);
        }
    }

    /// <summary>
    /// Kitchen fridge items, keyed Kitchen_Notifs_Fridge{i}. Example: thresholds {2, 2, 6} at level
    /// 2 with flag 1 already saved for item 0 count only item 1, so the badge shows 1.
    /// </summary>
    public void InitFridgeKitchenNotifs()
    {
        isDecoKitchenInit = false;
        fridgeKitchenCount = 0;

        for (int i = 0; i < custom.kitchenFridge.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.kitchenFridge.levelRequired[i]) && (PlayerPrefs.GetInt("Kitchen_Notifs_Fridge" + i) == 0))
            {
                fridgeKitchenCount++;
                fridgeKitchenLabel.text = fridgeKitchenCount.ToString();
                NGUITools.SetActive(fridgeKitchen, true);
            }
        }

        if (fridgeKitchenCount == 0)
        {
            NGUITools.SetActive(fridgeKitchen, false);
        }
        else
        {
            NGUITools.SetActive(fridgeKitchen, true);
        }
    }

    /// <summary>
    /// Kitchen table items, keyed Kitchen_Notifs_Table{i}.
    /// </summary>
    public void InitTableKitchenNotifs()
    {
        isDecoKitchenInit = false;
        tableKitchenCount = 0;

        for (int i = 0; i < custom.kitchenTable.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.kitchenTable.levelRequired[i]) && (PlayerPrefs.GetInt("Kitchen_Notifs_Table" + i) == 0))
            {
                tableKitchenCount++;
                tableKitchenLabel.text = tableKitchenCount.ToString();
                NGUITools.SetActive(tableKitchen, true);
            }
        }

        if (tableKitchenCount == 0)
        {
            NGUITools.SetActive(tableKitchen, false);
        }
        else
        {
            NGUITools.SetActive(tableKitchen, true);
        }
    }

    /// <summary>
    /// Kitchen window items, keyed Kitchen_Notifs_Window{i}.
    /// </summary>
    public void InitWindowKitchenNotifs()
    {
        isDecoKitchenInit = false;
        windowKitchenCount = 0;

        for (int i = 0; i < custom.kitchenWindow.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.kitchenWindow.levelRequired[i]) && (PlayerPrefs.GetInt("Kitchen_Notifs_Window" + i) == 0))
            {
                windowKitchenCount++;
                windowKitchenLabel.text = windowKitchenCount.ToString();
                NGUITools.SetActive(windowKitchen, true);
            }
        }

        if (windowKitchenCount == 0)
        {
            NGUITools.SetActive(windowKitchen, false);
        }
        else
        {
            NGUITools.SetActive(windowKitchen, true);
        }
    }

    /// <summary>
    /// Bedroom wall items, keyed Room_Notifs_Wall{i}. Clearing isDecoRoomInit lets the bedroom
    /// total recount on its next call.
    /// </summary>
    public void InitWallRoomNotifs()
    {
        isDecoRoomInit = false;
        wallRoomCount = 0;

        for (int i = 0; i < custom.roomWall.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.roomWall.levelRequired[i]) && (PlayerPrefs.GetInt("Room_Notifs_Wall" + i) == 0))
            {
                wallRoomCount++;
                wallRoomLabel.text = wallRoomCount.ToString();
                NGUITools.SetActive(wallRoom, true);
            }
        }

        if (wallRoomCount == 0)
        {
            NGUITools.SetActive(wallRoom, false);
        }
        else
        {
            NGUITools.SetActive(wallRoom, true);
        }
    }

    /// <summary>
    /// Bedroom shelf items, keyed Room_Notifs_Shelf{i}.
    /// </summary>
    public void InitShelfRoomNotifs()
    {
        isDecoRoomInit = false;
        shelfRoomCount = 0;

        for (int i = 0; i < custom.roomShelf.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.roomShelf.levelRequired[i]) && (PlayerPrefs.GetInt("Room_Notifs_Shelf" + i) == 0))
            {
                shelfRoomCount++;
                shelfRoomLabel.text = shelfRoomCount.ToString();
                NGUITools.SetActive(shelfRoom, true);
            }
        }

        if (shelfRoomCount == 0)
        {
            NGUITools.SetActive(shelfRoom, false);
        }
        else
        {
            NGUITools.SetActive(shelfRoom, true);
        }
    }

    /// <summary>
    /// Bed items, keyed Room_Notifs_Bed{i}. A level equal to the threshold already qualifies,
    /// because the test is greater-or-equal.
    /// </summary>
    public void InitBedRoomNotifs()
    {
        isDecoRoomInit = false;
        bedRoomCount = 0;

        for (int i = 0; i < custom.roomBed.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.roomBed.levelRequired[i]) && (PlayerPrefs.GetInt("Room_Notifs_Bed" + i) == 0))
            {
                bedRoomCount++;
                bedRoomLabel.text = bedRoomCount.ToString();
                NGUITools.SetActive(bedRoom, true);
            }
        }

        if (bedRoomCount == 0)
        {
            NGUITools.SetActive(bedRoom, false);
        }
        else
        {
            NGUITools.SetActive(bedRoom, true);
        }
    }

    /// <summary>
    /// Pillow items, keyed Room_Notifs_Pillow{i}.
    /// </summary>
    public void InitPillowRoomNotifs()
    {
        isDecoRoomInit = false;
        pillowRoomCount = 0;

        for (int i = 0; i < custom.roomPillow.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.roomPillow.levelRequired[i]) && (PlayerPrefs.GetInt("Room_Notifs_Pillow" + i) == 0))
            {
                pillowRoomCount++;
                pillowRoomLabel.text = pillowRoomCount.ToString();
                NGUITools.SetActive(pillowRoom, true);
            }
        }

        if (pillowRoomCount == 0)
        {
            NGUITools.SetActive(pillowRoom, false);
        }
        else
        {
            NGUITools.SetActive(pillowRoom, true);
        }
    }

    /// <summary>
    /// Lamp items, keyed Room_Notifs_Lamp{i}.
    /// </summary>
    public void InitLampRoomNotifs()
    {
        isDecoRoomInit = false;
        lampRoomCount = 0;

        for (int i = 0; i < custom.roomLamp.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.roomLamp.levelRequired[i]) && (PlayerPrefs.GetInt("Room_Notifs_Lamp" + i) == 0))
            {
                lampRoomCount++;
                lampRoomLabel.text = lampRoomCount.ToString();
                NGUITools.SetActive(lampRoom, true);
            }
        }

        if (lampRoomCount == 0)
        {
            NGUITools.SetActive(lampRoom, false);
        }
        else
        {
            NGUITools.SetActive(lampRoom, true);
        }
    }

    /// <summary>
    /// Living-room sky items, keyed Living_Notifs_Sky{i}. Clearing isDecoLivingInit lets the living
    /// total recount on its next call.
    /// </summary>
    public void InitSkyLivingNotifs()
    {
        isDecoLivingInit = false;
        skyLivingCount = 0;

        for (int i = 0; i < custom.livingSky.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.livingSky.levelRequired[i]) && (PlayerPrefs.GetInt("Living_Notifs_Sky" + i) == 0))
            {
                skyLivingCount++;
                skyLivingLabel.text = skyLivingCount.ToString();
                NGUITools.SetActive(skyLiving, true);
            }
        }

        if (skyLivingCount == 0)
        {
            NGUITools.SetActive(skyLiving, false);
        }
        else
        {
            NGUITools.SetActive(skyLiving, true);
        }
    }

    /// <summary>
    /// Living-room ground items, keyed Living_Notifs_Ground{i}.
    /// </summary>
    public void InitGroundLivingNotifs()
    {
        isDecoLivingInit = false;
        groundLivingCount = 0;

        for (int i = 0; i < custom.livingGround.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.livingGround.levelRequired[i]) && (PlayerPrefs.GetInt("Living_Notifs_Ground" + i) == 0))
            {
                groundLivingCount++;
                groundLivingLabel.text = groundLivingCount.ToString();
                NGUITools.SetActive(groundLiving, true);
            }
        }

        if (groundLivingCount == 0)
        {
            NGUITools.SetActive(groundLiving, false);
        }
        else
        {
            NGUITools.SetActive(groundLiving, true);
        }
    }

    /// <summary>
    /// Living-room left items, keyed Living_Notifs_Left{i}.
    /// </summary>
    public void InitLeftLivingNotifs()
    {
        isDecoLivingInit = false;
        leftLivingCount = 0;

        for (int i = 0; i < custom.livingLeft.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.livingLeft.levelRequired[i]) && (PlayerPrefs.GetInt("Living_Notifs_Left" + i) == 0))
            {
                leftLivingCount++;
                leftLivingLabel.text = leftLivingCount.ToString();
                NGUITools.SetActive(leftLiving, true);
            }
        }

        if (leftLivingCount == 0)
        {
            NGUITools.SetActive(leftLiving, false);
        }
        else
        {
            NGUITools.SetActive(leftLiving, true);
        }
    }

    /// <summary>
    /// Living-room right items, keyed Living_Notifs_Right{i}.
    /// </summary>
    public void InitRightLivingNotifs()
    {
        isDecoLivingInit = false;
        rightLivingCount = 0;

        for (int i = 0; i < custom.livingRight.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.livingRight.levelRequired[i]) && (PlayerPrefs.GetInt("Living_Notifs_Right" + i) == 0))
            {
                rightLivingCount++;
                rightLivingLabel.text = rightLivingCount.ToString();
                NGUITools.SetActive(rightLiving, true);
            }
        }

        if (rightLivingCount == 0)
        {
            NGUITools.SetActive(rightLiving, false);
        }
        else
        {
            NGUITools.SetActive(rightLiving, true);
        }
    }

    /// <summary>
    /// Living-room carpet items, keyed Living_Notifs_Carpet{i}.
    /// </summary>
    public void InitCarpetLivingNotifs()
    {
        isDecoLivingInit = false;
        carpetLivingCount = 0;

        for (int i = 0; i < custom.livingCarpet.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.livingCarpet.levelRequired[i]) && (PlayerPrefs.GetInt("Living_Notifs_Carpet" + i) == 0))
            {
                carpetLivingCount++;
                carpetLivingLabel.text = carpetLivingCount.ToString();
                NGUITools.SetActive(carpetLiving, true);
            }
        }

        if (carpetLivingCount == 0)
        {
            NGUITools.SetActive(carpetLiving, false);
        }
        else
        {
            NGUITools.SetActive(carpetLiving, true);
        }
    }

    /// <summary>
    /// Hat items. Dressing keys have no room prefix, so this reads Notifs_Hat{i}. Clearing
    /// isDressingInit lets the dressing total recount on its next call.
    /// </summary>
    public void InitHatNotifs()
    {
        isDressingInit = false;
        hatCount = 0;

        for (int i = 0; i < custom.dressingHat.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingHat.levelRequired[i]) && (PlayerPrefs.GetInt("Notifs_Hat" + i) == 0))
            {
                hatCount++;
                hatLabel.text = hatCount.ToString();
                NGUITools.SetActive(hat, true);
            }
        }

        if (hatCount == 0)
        {
            NGUITools.SetActive(hat, false);
        }
        else
        {
            NGUITools.SetActive(hat, true);
        }
    }

    /// <summary>
    /// Cloth items, keyed Notifs_Cloth{i}.
    /// </summary>
    public void InitClothNotifs()
    {
        isDressingInit = false;
        clothCount = 0;

        for (int i = 0; i < custom.dressingCloth.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingCloth.levelRequired[i]) && (PlayerPrefs.GetInt("Notifs_Cloth" + i) == 0))
            {
                clothCount++;
                clothLabel.text = clothCount.ToString();
                NGUITools.SetActive(cloth, true);
            }
        }

        if (clothCount == 0)
        {
            NGUITools.SetActive(cloth, false);
        }
        else
        {
            NGUITools.SetActive(cloth, true);
        }
    }

    /// <summary>
    /// Eye items, keyed Notifs_Eyes{i}.
    /// </summary>
    public void InitEyesNotifs()
    {
        isDressingInit = false;
        eyesCount = 0;

        for (int i = 0; i < custom.dressingEyes.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingEyes.levelRequired[i]) && (PlayerPrefs.GetInt("Notifs_Eyes" + i) == 0))
            {
                eyesCount++;
                eyesLabel.text = eyesCount.ToString();
                NGUITools.SetActive(eyes, true);
            }
        }

        if (eyesCount == 0)
        {
            NGUITools.SetActive(eyes, false);
        }
        else
        {
            NGUITools.SetActive(eyes, true);
        }
    }

    /// <summary>
    /// Skin items, keyed Notifs_Skin{i}.
    /// </summary>
    public void InitSkinNotifs()
    {
        isDressingInit = false;
        skinCount = 0;

        for (int i = 0; i < custom.dressingSkin.levelRequired.Length; i++)
        {
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingSkin.levelRequired[i]) && (PlayerPrefs.GetInt("Notifs_Skin" + i) == 0))
            {
                skinCount++;
                skinLabel.text = skinCount.ToString();
                NGUITools.SetActive(skin, true);
            }
        }

        if (skinCount == 0)
        {
            NGUITools.SetActive(skin, false);
        }
        else
        {
            NGUITools.SetActive(skin, true);
        }
    }

    public void InitGlassesNotifs()
    {
        isDressingInit = false;
        glassesCount = 0;

        for (int i = 0; i < custom.dressingGlasses.levelRequired.Length; i++)
        {
            // The key prefix here is Notifs_Glass, not the plural used in the field names.
            if ((int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingGlasses.levelRequired[i]) && (PlayerPrefs.GetInt("Notifs_Glass" + i) == 0))
            {
                glassesCount++;
                glassesLabel.text = glassesCount.ToString();
                NGUITools.SetActive(glasses, true);
            }
        }

        if (glassesCount == 0)
        {
            NGUITools.SetActive(glasses, false);
        }
        else
        {
            NGUITools.SetActive(glasses, true);
        }
    }
}
