/*
 * Holds the main screen's shared UI state and actions. Awake copies inspector references into
 * static fields, so other scripts can reach the fade sprite, currency labels, particles and unlock
 * menu without a Loader reference; Start then loads the saved coin and diamond totals and shows
 * them. Currency changes are queued in the static add and subtract counters and applied by
 * CoinsImmediate or DiamondsImmediate, which also save the totals. The Open methods reveal the
 * level-bonus objects and then call, by name, one of the private Select methods, which replay
 * button clicks to reach a category and position its list by the current level. The remaining
 * methods load scenes after resetting shared managers, or add and remove prefab graphics and
 * atlases, unloading unused assets after each removal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loader : MonoBehaviour
{
    /// <summary>
    /// Each public field ending in GO or Go is set in the inspector and copied into its static twin
    /// in Awake. If a second Loader runs Awake, it overwrites every static with its own references.
    /// </summary>
    public UISprite fadeGO;
    public static UISprite fade;

    public Loader loaderGO;
    public static Loader loader;

    /// <summary>
    /// Blocker object kept active for 0.2 seconds by ColliderEnable, so a second tap during a
    /// screen change lands on it instead of a button.
    /// </summary>
    public GameObject avoidDoubleClick;

    /// <summary>
    /// Every label in this array is rewritten with the coin total each time CoinsImmediate runs, so
    /// any number of coin readouts stay in step.
    /// </summary>
    public static UILabel[] coinDisplay;
    public UILabel[] coinDisplayGO;

    public static UILabel[] diamondDisplay;
    public UILabel[] diamondDisplayGO;

    public GameObject unlockMenuDisableBuyGo;
    public static GameObject unlockMenuDisableBuy;

    internal static UILabel levelCurrentLabel;
    public UILabel levelCurrentLabelGO;

    public static UILabel unlockMenuLevelRequiredLabel;
    public UILabel unlockMenuLevelRequiredLabelGO;

    public static UILabel unlockMenuPriceLabel;
    public UILabel unlockMenuPriceLabelGO;

    public ParticleSystem rewardParticleGO;
    public static ParticleSystem rewardParticle;

    public ParticleSystem levelUpParticleGO;
    public static ParticleSystem levelUpParticle;

    public GameObject connectMenu;
    public GameObject disconnectMenu;

    /// <summary>
    /// Holds the name of a method on this component, such as "SkinSelect". Each Open method passes
    /// it to Invoke, so the string must match a method name exactly or nothing useful runs.
    /// </summary>
    public static string buttonNameInvoked = string.Empty;

    //Buttons
    public UIButton living;
    public UIButton kitchen;
    public UIButton bathroom;
    public UIButton bedroom;
    /// <summary>
    /// Objects switched on by every Open method before it invokes the chosen Select method.
    /// </summary>
    public GameObject[] levelBonus;
    public UIButton dressingButton;
    public UIButton livingDecoButton;
    public UIButton bathroomDecoButton;
    public UIButton roomDecoButton;
    public UIButton kitchenDecoButton;
    public UIButton marketButton;
    public UIButton albumButton;
    public UIButton skinSelect;
    public UIButton hatSelect;
    public UIButton eyesSelect;
    public UIButton clothSelect;
    public UIButton glassesSelect;
    public UIButton livingSkySelect;
    public UIButton livingGroundSelect;
    public UIButton livingCarpetSelect;
    public UIButton livingRightSelect;
    public UIButton livingLeftSelect;
    public UIButton kitchenWallSelect;
    public UIButton kitchenFridgeSelect;
    public UIButton kitchenTableSelect;
    public UIButton kitchenWindowSelect;
    public UIButton bathroomWallSelect;
    public UIButton bathroomGroundSelect;
    public UIButton bathroomCarpetSelect;
    public UIButton bathroomMirrorSelect;
    public UIButton bathroomTowelSelect;
    public UIButton roomWallSelect;
    public UIButton roomShelfSelect;
    public UIButton roomPillowSelect;
    public UIButton roomBedSelect;
    public UIButton roomLampSelect;
    public UIButton marketSelect;

    /// <summary>
    /// Scene objects kept only so they can be switched on or off; menuPromo is the one Promo shows.
    /// </summary>
    public GameObject tutoGame, tutoAchievement; public GameObject levelUpBG, menus, roomBG, kitchenBG, bathroomBG, menuPromo;

    public GameObject levelUpParent;
    /// <summary>
    /// Each private graphics field holds the instance made by its matching create method and is the
    /// only handle its Destroy method uses, so each create should be paired with one Destroy before
    /// it is called again.
    /// </summary>
    GameObject levelUpGraphics;

    public GameObject dressingParent;
    GameObject dressingGraphics;

    public GameObject wheelParent;
    GameObject wheelGraphics;

    public GameObject challengeParent;
    GameObject challengeGraphics;

    public GameObject visitParent;
    GameObject visitGraphics;

    public GameObject photoParent;
    GameObject photoGraphics;

    GameObject offerGraphics;
    public GameObject specialOfferParent;
    public GameObject oneShotOfferParent;
    public GameObject diamondsOneShotOfferParent;
    public GameObject coinsOneShotOfferParent;

    public GameObject levelParent;
    GameObject levelGraphics;

    public GameObject introParent;
    GameObject introGraphics;

    public GameObject promoParent;
    GameObject promoGraphics;

    /// <summary>
    /// Running totals, kept in step with the "Coins" and "Diamonds" PlayerPrefs keys by the
    /// Immediate methods.
    /// </summary>
    public static int coins;
    public static int diamonds;
    /// <summary>
    /// Pending changes that other code adds to; they reach the totals only when CoinsImmediate or
    /// DiamondsImmediate runs, which also zeroes them.
    /// </summary>
    public static int coinsAdd;
    public static int diamondsAdd;
    public static int coinsSubstract;
    public static int diamondsSubstract;

    /// <summary>
    /// Atlases loaded on demand; IntroGraphicsDestroy and GamesGraphicsDestroy clear them so that
    /// Resources.UnloadUnusedAssets can free them.
    /// </summary>
    UIAtlas introAtlas;
    UIAtlas gamesAtlas;

	/// <summary>
	/// Runs before Start, so the static fields it fills are ready for this component's Start and
	/// for other components' Start methods.
	/// </summary>
	void Awake()
    {
        // Only a stored value of 1 mutes; 0, a missing key (GetInt returns 0) or any other value
        // leaves audio playing.
        if (PlayerPrefs.GetInt("Mute") == 1)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }

        // Caps rendering at 40 frames per second.
        Application.targetFrameRate = 40;

        rewardParticle = rewardParticleGO;
        levelUpParticle = levelUpParticleGO;

        levelCurrentLabel = levelCurrentLabelGO;

        unlockMenuLevelRequiredLabel = unlockMenuLevelRequiredLabelGO;
        unlockMenuPriceLabel         = unlockMenuPriceLabelGO;
        loader                       = loaderGO;
        fade                         = fadeGO;

        coinDisplay = coinDisplayGO;
        diamondDisplay = diamondDisplayGO;
        unlockMenuDisableBuy = unlockMenuDisableBuyGo;
    }

    /// <summary>
    /// Order matters here: the totals must be read from PlayerPrefs before the Immediate calls,
    /// because those calls write the labels and save back whatever is in memory.
    /// </summary>
    void Start()
    {
        // Runs before the atlas setup, so the promo can appear at startup when the tutorial is
        // off.
        Promo();

        // Picks the intro atlas resolution by screen height: at 1080 the HD atlas replaces the
        // base one, at 480 the SD atlas does. The intro atlas is loaded only while the tutorial is
        // enabled.
        if (Screen.height >= 720)
        {
            if (TutoManager.isTutoEnable)
            {
                introAtlas                  = Resources.Load("Atlas/Intro/Intro", typeof(UIAtlas)) as UIAtlas;
                introAtlas.replacement      = Resources.Load("Atlas/Intro/Intro_HD", typeof(UIAtlas)) as UIAtlas;
            }
        }
        else
        {
            if (TutoManager.isTutoEnable)
            {
                introAtlas                  = Resources.Load("Atlas/Intro/Intro", typeof(UIAtlas)) as UIAtlas;
                introAtlas.replacement      = Resources.Load("Atlas/Intro/Intro_SD", typeof(UIAtlas)) as UIAtlas;
            }
        }

        // Pending add and subtract amounts are not cleared here, so any queued before Start are
        // still applied by the two calls below. For example, a saved 100 coins with coinsAdd 20
        // shows and saves 120.
        coins    = PlayerPrefs.GetInt("Coins");
        diamonds = PlayerPrefs.GetInt("Diamonds");

        CoinsImmediate();
        DiamondsImmediate();
    }

    /// <summary>
    /// Shows the promo at most once while the "IsPromo" flag stays 1, and never while the tutorial
    /// is on. The flag is set first, so the promo is not shown again even if a later step fails.
    /// </summary>
    void Promo()
    {
        if (PlayerPrefs.GetInt("IsPromo") == 0 && !TutoManager.isTutoEnable)
        {
            PlayerPrefs.SetInt("IsPromo", 1);
            // Hides the static banner before the promo graphics are added and the menu is shown.
            IDManager.HideStaticBanner(); 
            PromoGraphics();
            NGUITools.SetActive(menuPromo, true);
        }
    }

    /// <summary>
    /// Pairs a 0.2 second fade from black with a 0.2 second input blocker, so the blocker is
    /// removed as the screen becomes visible.
    /// </summary>
    public void ColliderEnable()
    {
        FadeInScreen();
        NGUITools.SetActive(avoidDoubleClick, true);
        // Invoke calls ColliderDisable by name, so renaming that method breaks the un-blocking.
        Invoke("ColliderDisable", 0.2f);
    }

    void ColliderDisable()
    {
        NGUITools.SetActive(avoidDoubleClick, false);
    }

    /// <summary>
    /// All three fades reset the sprite's colour first and then tween only its alpha. This one
    /// starts fully opaque black and reaches clear in 0.2 seconds, revealing the screen.
    /// </summary>
    public static void FadeInScreen()
    {
        fade.color = new Color(0f, 0f, 0f, 1f);
        TweenAlpha.Begin(fade.gameObject, 0.2f, 0f);
    }

    /// <summary>
    /// Starts from clear white and reaches opaque in 0.1 seconds, covering the screen.
    /// </summary>
    public static void FadeIn()
    {
        fade.color = new Color(1f, 1f, 1f, 0f);
        TweenAlpha.Begin(fade.gameObject, 0.1f, 1f);
    }

    /// <summary>
    /// Starts from opaque white and fades to clear over 2.5 seconds.
    /// </summary>
    public static void FadeOut()
    {
        fade.color = new Color(1f, 1f, 1f, 1f);
        TweenAlpha.Begin(fade.gameObject, 2.5f, 0f);
    }

    /// <summary>
    /// Folds the pending amounts into the total, then shows and saves it. For example, 500 coins
    /// with coinsAdd 50 and coinsSubstract 30 gives 520, and both pending values return to 0.
    /// coinDisplay is set in Awake, so calling this earlier throws on the null array.
    /// </summary>
    public static void CoinsImmediate()
    {
        coins += coinsAdd - coinsSubstract;
        coinsAdd = 0;
        coinsSubstract = 0;

        for (int i = 0; i < coinDisplay.Length; i++)
        {
            coinDisplay[i].text = coins.ToString();
        }

        // Saves only the value; no PlayerPrefs.Save call happens here.
        PlayerPrefs.SetInt("Coins", coins);
    }

    /// <summary>
    /// Same steps as CoinsImmediate for diamonds: 40 diamonds with diamondsAdd 10 and
    /// diamondsSubstract 0 gives 50, shown on every diamond label and saved under "Diamonds".
    /// </summary>
    public static void DiamondsImmediate()
    {
        diamonds += diamondsAdd - diamondsSubstract;
        diamondsAdd = 0;
        diamondsSubstract = 0;

        for (int i = 0; i < diamondDisplay.Length; i++)
        {
            diamondDisplay[i].text = diamonds.ToString();
        }

        PlayerPrefs.SetInt("Diamonds", diamonds);
    }

    /// <summary>
    /// Despite the name, this sets the unlockMenuDisableBuy object active rather than hiding it.
    /// </summary>
    public void CloseUnlockMenu()
    {
        NGUITools.SetActive(unlockMenuDisableBuy, true);
    }

    /// <summary>
    /// Opens a store listing link through Application.OpenURL; GameBu opens the same link.
    /// </summary>
    public void OpenBu()
    {
        Application.OpenURL("market://details?id=com.GarveVel.BuMyBunnyVirtualPet");
    }

    /// <summary>
    /// Every Open method has the same body: it shows all level-bonus objects and then runs the
    /// method named by buttonNameInvoked. The category therefore comes from the string, not from
    /// which Open method was clicked.
    /// </summary>
    public void DecoRoomOpen()
    {
        for (int i = 0; i < levelBonus.Length; i++)
        {
            NGUITools.SetActive(levelBonus[i], true);
        }

        Invoke(buttonNameInvoked, 0f);
    }

    public void DecoBathroomOpen()
    {
        for (int i = 0; i < levelBonus.Length; i++)
        {
            NGUITools.SetActive(levelBonus[i], true);
        }

        Invoke(buttonNameInvoked, 0f);
    }

    public void DecoLivingOpen()
    {
        for (int i = 0; i < levelBonus.Length; i++)
        {
            NGUITools.SetActive(levelBonus[i], true);
        }

        Invoke(buttonNameInvoked, 0f);
    }

    public void DecoKitchenOpen()
    {
        for (int i = 0; i < levelBonus.Length; i++)
        {
            NGUITools.SetActive(levelBonus[i], true);
        }

        Invoke(buttonNameInvoked, 0f);
    }

    public void DressingOpen()
    {
        for (int i = 0; i < levelBonus.Length; i++)
        {
            NGUITools.SetActive(levelBonus[i], true);
        }

        Invoke(buttonNameInvoked, 0f);
    }

    public void MarketOpen()
    {
        for (int i = 0; i < levelBonus.Length; i++)
        {
            NGUITools.SetActive(levelBonus[i], true);
        }

        Invoke(buttonNameInvoked, 0f);
    }

    public void AlbumOpen()
    {
        for (int i = 0; i < levelBonus.Length; i++)
        {
            NGUITools.SetActive(levelBonus[i], true);
        }

        Invoke(buttonNameInvoked, 0f);
    }

    /// <summary>
    /// Each Select method replays clicks through SendMessage("OnClick"); DontRequireReceiver means
    /// no error is raised when no object handles it. This one clicks the dressing button, then the
    /// skin selector, repositions the list and clicks the selector again.
    /// </summary>
    void SkinSelect()
    {
        dressingButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        skinSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        // Finds the first item whose required level equals the current level and sets itemOrder to
        // one less than its index. With levelRequired {0, 3, 7, 7} and level 7, the match is at 2,
        // so itemOrder becomes 1. A match at 0 gives -1, and with no match itemOrder keeps its old
        // value.
        for (int i = 0; i < DressingSkin.items; i++)
        {
            if (CharacterManager.characterManager.custom.dressingSkin.levelRequired[i] == LevelBonus.currentLevel)
            {
                DressingSkin.itemOrder = i - 1;
                break;
            }
        }

        // The second click on the same selector runs after itemOrder has been set, so its handler
        // sees the new order.
        skinSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same three steps as SkinSelect, on the eyes list.
    /// </summary>
    void EyesSelect()
    {
        dressingButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        eyesSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < DressingEyes.items; i++)
        {
            if (CharacterManager.characterManager.custom.dressingEyes.levelRequired[i] == LevelBonus.currentLevel)
            {
                DressingEyes.itemOrder = i - 1;
                break;
            }
        }

        eyesSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same steps for the hat list.
    /// </summary>
    void HatSelect()
    {
        dressingButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        hatSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < DressingHat.items; i++)
        {
            if (CharacterManager.characterManager.custom.dressingHat.levelRequired[i] == LevelBonus.currentLevel)
            {
                DressingHat.itemOrder = i - 1;
                break;
            }
        }

        hatSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same steps for the cloth list.
    /// </summary>
    void ClothSelect()
    {
        dressingButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        clothSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < DressingCloth.items; i++)
        {
            if (CharacterManager.characterManager.custom.dressingCloth.levelRequired[i] == LevelBonus.currentLevel)
            {
                DressingCloth.itemOrder = i - 1;
                break;
            }
        }

        clothSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same steps for the glasses list.
    /// </summary>
    void GlassesSelect()
    {
        dressingButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        glassesSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < DressingGlasses.items; i++)
        {
            if (CharacterManager.characterManager.custom.dressingGlasses.levelRequired[i] == LevelBonus.currentLevel)
            {
                DressingGlasses.itemOrder = i - 1;
                break;
            }
        }

        glassesSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Room items take three opening clicks, not two: the room button, the room's deco button, then
    /// the item selector. The search and the second selector click follow SkinSelect.
    /// </summary>
    void LivingSkySelect()
    {
        living.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingSkySelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < LivingSky.items; i++)
        {
            if (CharacterManager.characterManager.custom.livingSky.levelRequired[i] == LevelBonus.currentLevel)
            {
                LivingSky.itemOrder = i - 1;
                break;
            }
        }

        livingSkySelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Living room ground: room, deco and selector clicks, then the level search.
    /// </summary>
    void LivingGroundSelect()
    {
        living.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingGroundSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < LivingGround.items; i++)
        {
            if (CharacterManager.characterManager.custom.livingGround.levelRequired[i] == LevelBonus.currentLevel)
            {
                LivingGround.itemOrder = i - 1;
                break;
            }
        }

        livingGroundSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Living room carpet: same sequence, using LivingCarpet's item count and levelRequired.
    /// </summary>
    void LivingCarpetSelect()
    {
        living.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingCarpetSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < LivingCarpet.items; i++)
        {
            if (CharacterManager.characterManager.custom.livingCarpet.levelRequired[i] == LevelBonus.currentLevel)
            {
                LivingCarpet.itemOrder = i - 1;
                break;
            }
        }

        livingCarpetSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Living room left slot: same sequence, using LivingLeft.
    /// </summary>
    void LivingLeftSelect()
    {
        living.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingLeftSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < LivingLeft.items; i++)
        {
            if (CharacterManager.characterManager.custom.livingLeft.levelRequired[i] == LevelBonus.currentLevel)
            {
                LivingLeft.itemOrder = i - 1;
                break;
            }
        }

        livingLeftSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Living room right slot: same sequence, using LivingRight.
    /// </summary>
    void LivingRightSelect()
    {
        living.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        livingRightSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < LivingRight.items; i++)
        {
            if (CharacterManager.characterManager.custom.livingRight.levelRequired[i] == LevelBonus.currentLevel)
            {
                LivingRight.itemOrder = i - 1;
                break;
            }
        }

        livingRightSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Kitchen walls open through the kitchen button and kitchenDecoButton before the selector is
    /// clicked.
    /// </summary>
    void KitchenWallSelect()
    {
        kitchen.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenWallSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < KitchenWall.items; i++)
        {
            if (CharacterManager.characterManager.custom.kitchenWall.levelRequired[i] == LevelBonus.currentLevel)
            {
                KitchenWall.itemOrder = i - 1;
                break;
            }
        }

        kitchenWallSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Kitchen fridge: same three clicks and level search.
    /// </summary>
    void KitchenFridgeSelect()
    {
        kitchen.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenFridgeSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < KitchenFridge.items; i++)
        {
            if (CharacterManager.characterManager.custom.kitchenFridge.levelRequired[i] == LevelBonus.currentLevel)
            {
                KitchenFridge.itemOrder = i - 1;
                break;
            }
        }

        kitchenFridgeSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Kitchen table: same three clicks and level search.
    /// </summary>
    void KitchenTableSelect()
    {
        kitchen.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenTableSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < KitchenTable.items; i++)
        {
            if (CharacterManager.characterManager.custom.kitchenTable.levelRequired[i] == LevelBonus.currentLevel)
            {
                KitchenTable.itemOrder = i - 1;
                break;
            }
        }

        kitchenTableSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Kitchen window: same three clicks and level search.
    /// </summary>
    void KitchenWindowSelect()
    {
        kitchen.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        kitchenWindowSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < KitchenWindow.items; i++)
        {
            if (CharacterManager.characterManager.custom.kitchenWindow.levelRequired[i] == LevelBonus.currentLevel)
            {
                KitchenWindow.itemOrder = i - 1;
                break;
            }
        }

        kitchenWindowSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bathroom items open through the bathroom button and bathroomDecoButton before the selector.
    /// </summary>
    void BathroomWallSelect()
    {
        bathroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomWallSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < BathroomWall.items; i++)
        {
            if (CharacterManager.characterManager.custom.bathroomWall.levelRequired[i] == LevelBonus.currentLevel)
            {
                BathroomWall.itemOrder = i - 1;
                break;
            }
        }

        bathroomWallSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bathroom ground: same sequence.
    /// </summary>
    void BathroomGroundSelect()
    {
        bathroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomGroundSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < BathroomGround.items; i++)
        {
            if (CharacterManager.characterManager.custom.bathroomGround.levelRequired[i] == LevelBonus.currentLevel)
            {
                BathroomGround.itemOrder = i - 1;
                break;
            }
        }

        bathroomGroundSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bathroom carpet: same sequence.
    /// </summary>
    void BathroomCarpetSelect()
    {
        bathroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomCarpetSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < BathroomCarpet.items; i++)
        {
            if (CharacterManager.characterManager.custom.bathroomCarpet.levelRequired[i] == LevelBonus.currentLevel)
            {
                BathroomCarpet.itemOrder = i - 1;
                break;
            }
        }

        bathroomCarpetSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bathroom mirror: same sequence.
    /// </summary>
    void BathroomMirrorSelect()
    {
        bathroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomMirrorSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < BathroomMirror.items; i++)
        {
            if (CharacterManager.characterManager.custom.bathroomMirror.levelRequired[i] == LevelBonus.currentLevel)
            {
                BathroomMirror.itemOrder = i - 1;
                break;
            }
        }

        bathroomMirrorSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bathroom towel: same sequence.
    /// </summary>
    void BathroomTowelSelect()
    {
        bathroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        bathroomTowelSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < BathroomTowel.items; i++)
        {
            if (CharacterManager.characterManager.custom.bathroomTowel.levelRequired[i] == LevelBonus.currentLevel)
            {
                BathroomTowel.itemOrder = i - 1;
                break;
            }
        }

        bathroomTowelSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bedroom items open through the bedroom button and roomDecoButton; the data is read from the
    /// room-prefixed lists.
    /// </summary>
    void RoomWallSelect()
    {
        bedroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomWallSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < RoomWall.items; i++)
        {
            if (CharacterManager.characterManager.custom.roomWall.levelRequired[i] == LevelBonus.currentLevel)
            {
                RoomWall.itemOrder = i - 1;
                break;
            }
        }

        roomWallSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bedroom shelf: same sequence.
    /// </summary>
    void RoomShelfSelect()
    {
        bedroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomShelfSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < RoomShelf.items; i++)
        {
            if (CharacterManager.characterManager.custom.roomShelf.levelRequired[i] == LevelBonus.currentLevel)
            {
                RoomShelf.itemOrder = i - 1;
                break;
            }
        }

        roomShelfSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bedroom pillow: same sequence.
    /// </summary>
    void RoomPillowSelect()
    {
        bedroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomPillowSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < RoomPillow.items; i++)
        {
            if (CharacterManager.characterManager.custom.roomPillow.levelRequired[i] == LevelBonus.currentLevel)
            {
                RoomPillow.itemOrder = i - 1;
                break;
            }
        }

        roomPillowSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bedroom bed: same sequence.
    /// </summary>
    void RoomBedSelect()
    {
        bedroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomBedSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < RoomBed.items; i++)
        {
            if (CharacterManager.characterManager.custom.roomBed.levelRequired[i] == LevelBonus.currentLevel)
            {
                RoomBed.itemOrder = i - 1;
                break;
            }
        }

        roomBedSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Bedroom lamp: same sequence.
    /// </summary>
    void RoomLampSelect()
    {
        bedroom.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomDecoButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        roomLampSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < RoomLamp.items; i++)
        {
            if (CharacterManager.characterManager.custom.roomLamp.levelRequired[i] == LevelBonus.currentLevel)
            {
                RoomLamp.itemOrder = i - 1;
                break;
            }
        }

        roomLampSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Reads levels from the static Market.marketLevelRequired array, so the loop bound is that
    /// array's length rather than an items count. marketSelect is clicked only once, after the
    /// order is set.
    /// </summary>
    void MarketSelect()
    {
        marketButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        // With marketLevelRequired {1, 4, 9} and current level 4, marketOrder becomes 0.
        for (int i = 0; i < Market.marketLevelRequired.Length; i++)
        {
            if (Market.marketLevelRequired[i] == LevelBonus.currentLevel)
            {
                Market.marketOrder = i - 1;
                break;
            }
        }

        marketSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The album has no list to position; opening it takes one click.
    /// </summary>
    void AlbumSelect()
    {
        albumButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    public void GamePow()
    {

    }

    public void GameOz()
    {
        // Opens a different store listing link through Application.OpenURL.
        Application.OpenURL("market://details?id=com.GarveVel.OzMyFamilyPets");
    }

    public void GameBu()
    {
        Application.OpenURL("market://details?id=com.GarveVel.BuMyBunnyVirtualPet");
    }

    /// <summary>
    /// Each game method resets shared state through OnGameLoad and then loads a scene by name; the
    /// name must exist in the build's scene list.
    /// </summary>
    public void GameMemo()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Memo");
    }

    public void GameMath()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Math");
    }

    public void GameCandy()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Candy");
    }

    public void GameStacker()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Stacker");
    }

    public void GameRunner()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Runner");
    }

    /// <summary>
    /// The scene name differs from the method name; the string decides which scene loads.
    /// </summary>
    public void GameJumper()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Rocket");
    }

    public void GameNinja()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Ninja");
    }

    /// <summary>
    /// Loads "Game_Jump" although the method is named GameSea.
    /// </summary>
    public void GameSea()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Jump");
    }

    public void GameOrbit()
    {
        OnGameLoad();
        SceneManager.LoadScene("Game_Orbit");
    }

    /// <summary>
    /// Loads the visit scene with the same reset as the games.
    /// </summary>
    public void Visitor()
    {
        OnGameLoad();
        SceneManager.LoadScene("Visit_Player");
    }

    /// <summary>
    /// Clears the four room-created flags on Custom before the current scene is replaced. The
    /// manager calls run in this order: TimeCompare and BarManager quit, AnimationManager quits,
    /// then BarManager.Play runs last.
    /// </summary>
    void OnGameLoad()
    {
        Custom.isBathroomCreated = false;
        Custom.isKitchenCreated  = false;
        Custom.isLivingCreated   = false;
        Custom.isRoomCreated     = false;

        TimeCompare.Quit();
        BarManager.Quit();

        AnimationManager.Quit();
        BarManager.Play();
    }

    /// <summary>
    /// Destroys the photo texture first, so UnloadUnusedAssets can then free whatever that texture
    /// alone held.
    /// </summary>
    public void PhotoRelease()
    {
        NGUITools.Destroy(PhotoManager.tex);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// NGUITools.AddChild instantiates the loaded prefab under levelUpParent and returns the copy,
    /// which is kept for LevelUpGraphicsDestroy.
    /// </summary>
    public void LevelUpGraphics()
    {
        levelUpGraphics = NGUITools.AddChild(levelUpParent, Resources.Load("Background/LevelUp/Graphics") as GameObject);
    }

    /// <summary>
    /// Destroys the stored copy and then unloads assets that are no longer referenced; the same two
    /// steps end every Destroy method below.
    /// </summary>
    public void LevelUpGraphicsDestroy()
    {
        NGUITools.Destroy(levelUpGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Adds the dressing prefab under dressingParent.
    /// </summary>
    public void DressingGraphics()
    {
        dressingGraphics = NGUITools.AddChild(dressingParent, Resources.Load("Background/Dressing/Graphics") as GameObject);
    }

    public void DressingGraphicsDestroy()
    {
        NGUITools.Destroy(dressingGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Adds the wheel prefab under wheelParent.
    /// </summary>
    public void WheelGraphics()
    {
        wheelGraphics = NGUITools.AddChild(wheelParent, Resources.Load("Background/Wheel/Graphics") as GameObject);
    }

    public void WheelGraphicsDestroy()
    {
        NGUITools.Destroy(wheelGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Adds the challenge prefab under challengeParent.
    /// </summary>
    public void ChallengeGraphics()
    {
        challengeGraphics = NGUITools.AddChild(challengeParent, Resources.Load("Background/Challenge/Graphics") as GameObject);
    }

    public void ChallengeGraphicsDestroy()
    {
        NGUITools.Destroy(challengeGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Adds the visit prefab under visitParent.
    /// </summary>
    public void VisitGraphics()
    {
        visitGraphics = NGUITools.AddChild(visitParent, Resources.Load("Background/Visit/Graphics") as GameObject);
    }

    public void VisitGraphicsDestroy()
    {
        NGUITools.Destroy(visitGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Adds the photo prefab under photoParent; PhotoRelease handles the photo texture separately.
    /// </summary>
    public void PhotoGraphics()
    {
        photoGraphics = NGUITools.AddChild(photoParent, Resources.Load("Background/Photo/Graphics") as GameObject);
    }

    public void PhotoGraphicsDestroy()
    {
        NGUITools.Destroy(photoGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// All four offer methods load the same prefab into different parents and share offerGraphics.
    /// Only the most recent one can be removed by OfferGraphicsDestroy, so open one offer at a
    /// time.
    /// </summary>
    public void SpecialOfferGraphics()
    {
        offerGraphics = NGUITools.AddChild(specialOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
    }

    public void OneShotOfferGraphics()
    {
        offerGraphics = NGUITools.AddChild(oneShotOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
    }

    public void DiamondsOneShotOfferGraphics()
    {
        offerGraphics = NGUITools.AddChild(diamondsOneShotOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
    }

    public void CoinsOneShotOfferGraphics()
    {
        offerGraphics = NGUITools.AddChild(coinsOneShotOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
    }

    /// <summary>
    /// Removes whichever offer copy was created last.
    /// </summary>
    public void OfferGraphicsDestroy()
    {
        NGUITools.Destroy(offerGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Adds the level prefab under levelParent.
    /// </summary>
    public void LevelGraphics()
    {
        levelGraphics = NGUITools.AddChild(levelParent, Resources.Load("Background/Level/Graphics") as GameObject);
    }

    public void LevelGraphicsDestroy()
    {
        NGUITools.Destroy(levelGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Promo calls this at startup or on resume, just before it shows menuPromo.
    /// </summary>
    public void PromoGraphics()
    {
        promoGraphics = NGUITools.AddChild(promoParent, Resources.Load("Background/Promo/Graphics") as GameObject);
    }

    public void PromoGraphicsDestroy()
    {
        NGUITools.Destroy(promoGraphics);
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Adds the intro prefab under introParent.
    /// </summary>
    public void IntroGraphics()
    {
        introGraphics = NGUITools.AddChild(introParent, Resources.Load("Background/Intro/Graphics") as GameObject);
    }
         
    /// <summary>
    /// Besides the copy, this drops the intro atlas reference set in Start, so the unload that
    /// follows can free it.
    /// </summary>
    public void IntroGraphicsDestroy()
    {
        NGUITools.Destroy(introGraphics);

        introAtlas = null;

        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Loads the games atlas and points it at the HD or SD variant by screen height, as Start does
    /// for the intro. At a height of 720 the HD pair is used; at 719 the SD pair is. Both the
    /// replacement atlas and its material are set.
    /// </summary>
    public void GamesGraphics()
    {
        gamesAtlas = Resources.Load("Atlas/Games/Games", typeof(UIAtlas)) as UIAtlas;

        if (Screen.height >= 720)
        {
            gamesAtlas.replacement      = Resources.Load("Atlas/Games/Games_HD", typeof(UIAtlas)) as UIAtlas;
            gamesAtlas.spriteMaterial   = Resources.Load("Atlas/Games/Games_HD", typeof(Material)) as Material;
        }
        else
        {
            gamesAtlas.replacement      = Resources.Load("Atlas/Games/Games_SD", typeof(UIAtlas)) as UIAtlas;
            gamesAtlas.spriteMaterial   = Resources.Load("Atlas/Games/Games_SD", typeof(Material)) as Material;
        }
    }

    /// <summary>
    /// Must follow GamesGraphics, because gamesAtlas is null before it runs. Clearing the material
    /// and the reference lets UnloadUnusedAssets free them.
    /// </summary>
    public void GamesGraphicsDestroy()
    {
        gamesAtlas.spriteMaterial = null;
        gamesAtlas = null;

        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Unity calls this with false when the app resumes. Only then, and only when
    /// TimeCompare.timeDiff is above 900, is Promo retried, and Promo still requires the "IsPromo"
    /// flag at 0.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            if (TimeCompare.timeDiff > 900)
            {
                Promo();
            }
        }
    }
}
