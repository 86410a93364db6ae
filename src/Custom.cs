/*
 * Routes the customisation screen's buttons to per-item components, either the pet's dressing
 * items or the decor of four scenes (living, kitchen, bathroom, room). Each scene's decor set is
 * built and torn down by a Create/Destroy pair guarded by a static flag, and the living set is
 * built at Start. Private booleans record whether the pet group is active and which item category
 * is selected. The selector methods make one category active and re-initialise its siblings, and
 * Next, Previous, Purchase and Unlock read those flags to forward the call to at most one
 * component. Pet() or a scene method must run before a category selector, because petMenu decides
 * whether dispatch goes to dressing or decor.
 */
using UnityEngine;

public class Custom : MonoBehaviour
{
    public GameObject surprise;

    public UILabel priceLabel;
    public UILabel levelRequiredLabel;
    public UILabel itemNewLabel;
    public UILabel levelBoostLabel;
    public GameObject onButton;
    public GameObject offButton;
    public GameObject purchaseButton;
    public GameObject levelRequiredButton;
    public GameObject customGift;
    public GameObject customNoCoin;
    public GameObject customNoDiamond;
    public GameObject unlockNoDiamond;
    public GameObject levelBoostMenu;
    public Animation levelBoostAnimation;

    public UISprite coinIcon;
    public UISprite diamondIcon;
    public UISprite giftIcon;

    /// <summary>
    /// Dressing components. This class calls Init, Next, Previous, Purchase and Unlock on each of
    /// them, and ButtonOff on cloth, hat and glasses only.
    /// </summary>
    public DressingCloth dressingCloth;
    public DressingSkin dressingSkin;
    public DressingEyes dressingEyes;
    public DressingHat dressingHat;
    public DressingGlasses dressingGlasses;

    /// <summary>
    /// Decor components for each scene. Besides the calls made on the dressing components, these
    /// also get Create and Destroy from their scene's Create/Destroy pair.
    /// </summary>
    public LivingCarpet livingCarpet;
    public LivingGround livingGround;
    public LivingLeft livingLeft;
    public LivingRight livingRight;
    public LivingSky livingSky;

    public RoomPillow roomPillow;
    public RoomShelf roomShelf;
    public RoomBed roomBed;
    public RoomWall roomWall;
    public RoomLamp roomLamp;

    /// <summary>
    /// The kitchen has four components where every other scene has five, so its dispatch blocks
    /// have four branches.
    /// </summary>
    public KitchenTable kitchenTable;
    public KitchenFridge kitchenFridge;
    public KitchenWindow kitchenWindow;
    public KitchenWall kitchenWall;

    public BathroomCarpet bathroomCarpet;
    public BathroomGround bathroomGround;
    public BathroomMirror bathroomMirror;
    public BathroomWall bathroomWall;
    public BathroomTowel bathroomTowel;

	/// <summary>
	/// Selection state. petMenu picks between the dressing group and the decor group. Within each
	/// group, the selector methods below leave at most one category flag true, and Pet() or the
	/// scene methods clear them all.
	/// </summary>
	private bool petMenu;
	private bool clothMenu;
	private bool skinMenu;
	private bool eyesMenu;
	private bool hatMenu;
	private bool glassesMenu;
	private bool livingLeftMenu;
	private bool livingRightMenu;
    private bool livingCarpetMenu;
    private bool livingGroundMenu;
    private bool livingSkyMenu;
    private bool bathroomMirrorMenu;
    private bool bathroomCarpetMenu;
    private bool bathroomGroundMenu;
    private bool bathroomWallMenu;
    private bool bathroomTowelMenu;
    private bool roomBedMenu;
    private bool roomPillowMenu;
    private bool roomShelfMenu;
    private bool roomWallMenu;
    private bool roomLampMenu;
    private bool kitchenTableMenu;
    private bool kitchenWindowMenu;
    /// <summary>
    /// These two flags name no kitchen component. In every dispatch method kitchenGroundMenu
    /// selects kitchenFridge and kitchenSkyMenu selects kitchenWall.
    /// </summary>
    private bool kitchenGroundMenu;
    private bool kitchenSkyMenu;

    /// <summary>
    /// One flag per decor set, changed only by its Create/Destroy pair. They are static, so every
    /// Custom instance shares them. They are not exclusive: several can be true, and then the
    /// dispatch methods use the first in the order living, kitchen, bathroom, room.
    /// </summary>
    public static bool isLivingCreated = false;
    public static bool isRoomCreated = false;
    public static bool isBathroomCreated = false;
    public static bool isKitchenCreated = false;

    /// <summary>
    /// Assigned in the inspector and copied into the static custom in Awake, so other scripts can
    /// reach this object as Custom.custom. The static stays null until Awake has run.
    /// </summary>
    public Custom customGO;
    public static Custom custom;

    /// <summary>
    /// Copied into the static loader in the same Awake, with the same null-until-Awake rule.
    /// </summary>
    public Loader loaderGO;
    public static Loader loader;

    /// <summary>
    /// Publishes both inspector references as statics. If a second Custom runs Awake, its
    /// references overwrite these.
    /// </summary>
    private void Awake()
    {
        custom = customGO;
        loader = loaderGO;
    }

    /// <summary>
    /// Builds the living set on startup. Because the flag is static, if it is already true the call
    /// does nothing.
    /// </summary>
    private void Start()
	{
        CreateLiving();
    }

    /// <summary>
    /// Prepares the dressing view. When not dressing, it plays the animation of the first created
    /// scene in the order living, kitchen, bathroom, room, and hides the sleeping pet unless the
    /// room is built. It then clears every dressing category and resets all five dressing
    /// components. petMenu is left unchanged, so Pet() is still needed to route buttons to
    /// dressing.
    /// </summary>
    public void InitPet()
    {
        if (AnimationManager.isDressing == false)
        {
            if (isLivingCreated == true)
            {
                AnimationManager.animationManager.Living();
            }
            else if (isKitchenCreated == true)
            {
                AnimationManager.animationManager.Kitchen();
            }
            else if (isBathroomCreated == true)
            {
                AnimationManager.animationManager.Bathroom();
            }
            else if (isRoomCreated == true)
            {
                AnimationManager.animationManager.Room();
            }
            // This check sits inside the not-dressing branch. With no room built, the sleeping pet
            // is hidden; with the room built, nothing is changed here.
            if (isRoomCreated == false)
            {
                CharacterManager.characterManager.PetSleepHide();
            }
        }
        // Runs whether or not dressing is active, so after InitPet no dressing category is
        // selected and the first selector press initialises instead of advancing.
        clothMenu = false;
        skinMenu = false;
        eyesMenu = false;
        hatMenu = false;
        glassesMenu = false;
        dressingCloth.Init();
        dressingSkin.Init();
        dressingEyes.Init();
        dressingHat.Init();
        dressingGlasses.Init();
    }

    /// <summary>
    /// Shows or hides the pet, then initialises only the decor of the first created scene. The
    /// check uses the same living, kitchen, bathroom, room order as the dispatch methods.
    /// </summary>
    public void InitDeco()
    {
        // Outside the room, the pet is hidden while BarManager reports sleeping and shown
        // otherwise. With the room built it is shown in every case.
        if (isRoomCreated == false)
        {
            if (BarManager.isSleeping == true)
            {
                CharacterManager.characterManager.PetSleepHide();
            }
            else
            {
                CharacterManager.characterManager.PetSleepShow();
            }
        }
        else
        {
            CharacterManager.characterManager.PetSleepShow();
        }
        if (isLivingCreated == true)
        {
            InitLiving();
        }
        else if (isKitchenCreated == true)
        {
            InitKitchen();
        }
        else if (isBathroomCreated == true)
        {
            InitBathroom();
        }
        else if (isRoomCreated == true)
        {
            InitRoom();
        }
    }

    /// <summary>
    /// Clears all living categories so none is selected, then resets each living component.
    /// </summary>
    private void InitLiving()
	{
		livingLeftMenu = false;
		livingRightMenu = false;
        livingSkyMenu = false;
        livingGroundMenu = false;
        livingCarpetMenu = false;
        livingCarpet.Init();
        livingRight.Init();
        livingGround.Init();
        livingSky.Init();
        livingLeft.Init();
    }

    /// <summary>
    /// Builds the five living components once. The flag turns repeat calls into no-ops until
    /// DestroyLiving runs. The flag is set only after all five Create calls return, so if one
    /// throws, the flag stays false and a later call runs every Create again.
    /// </summary>
    public void CreateLiving()
    {
        if (isLivingCreated == false)
        {
            livingCarpet.Create();
            livingRight.Create();
            livingGround.Create();
            livingSky.Create();
            livingLeft.Create();
            isLivingCreated = true;
        }
    }

    /// <summary>
    /// Destroys the living components, then has Unity unload assets nothing references any more.
    /// Unloading comes after the Destroy calls so that what they released can be freed. Does
    /// nothing if living is not created.
    /// </summary>
    public void DestroyLiving()
    {
        if (isLivingCreated == true)
        {
            livingCarpet.Destroy();
            livingRight.Destroy();
            livingGround.Destroy();
            livingSky.Destroy();
            livingLeft.Destroy();
            // Resources.UnloadUnusedAssets runs asynchronously; its returned operation is not
            // awaited, so the flag below is cleared before the unload finishes.
            Resources.UnloadUnusedAssets();
            isLivingCreated = false;
        }
    }

    /// <summary>
    /// Clears all room categories and resets each room component. It is reached from InitDeco only
    /// when living, kitchen and bathroom are not created.
    /// </summary>
    private void InitRoom()
    {
        roomBedMenu = false;
        roomWallMenu = false;
        roomShelfMenu = false;
        roomPillowMenu = false;
        roomLampMenu = false;
        roomLamp.Init();
        roomPillow.Init();
        roomBed.Init();
        roomShelf.Init();
        roomWall.Init();
    }

    /// <summary>
    /// Builds the room set once, with the same flag rule as CreateLiving. A built room also changes
    /// how InitPet and InitDeco treat the sleeping pet.
    /// </summary>
    public void CreateRoom()
    {
        if (isRoomCreated == false)
        {
            roomLamp.Create();
            roomPillow.Create();
            roomBed.Create();
            roomShelf.Create();
            roomWall.Create();
            isRoomCreated = true;
        }
    }

    /// <summary>
    /// Destroys the room components and unloads unused assets, in the same order and with the same
    /// guard as DestroyLiving.
    /// </summary>
    public void DestroyRoom()
    {
        if (isRoomCreated == true)
        {
            roomLamp.Destroy();
            roomPillow.Destroy();
            roomBed.Destroy();
            roomShelf.Destroy();
            roomWall.Destroy();
            Resources.UnloadUnusedAssets();
            isRoomCreated = false;
        }
    }

    /// <summary>
    /// Clears the four kitchen flags, including the ground (fridge) and sky (wall) flags, then
    /// resets each kitchen component.
    /// </summary>
    private void InitKitchen()
    {
        kitchenTableMenu = false;
        kitchenSkyMenu = false;
        kitchenGroundMenu = false;
        kitchenWindowMenu = false;
        kitchenTable.Init();
        kitchenWindow.Init();
        kitchenFridge.Init();
        kitchenWall.Init();
    }

    /// <summary>
    /// Builds the four kitchen components once, with the flag set only after every Create returns.
    /// </summary>
    public void CreateKitchen()
    {
        if (isKitchenCreated == false)
        {
            kitchenTable.Create();
            kitchenWindow.Create();
            kitchenFridge.Create();
            kitchenWall.Create();
            isKitchenCreated = true;
        }
    }

    /// <summary>
    /// Destroys the kitchen components, then unloads unused assets. Does nothing unless the kitchen
    /// exists.
    /// </summary>
    public void DestroyKitchen()
    {
        if (isKitchenCreated == true)
        {
            kitchenTable.Destroy();
            kitchenWindow.Destroy();
            kitchenFridge.Destroy();
            kitchenWall.Destroy();
            Resources.UnloadUnusedAssets();
            isKitchenCreated = false;
        }
    }

    /// <summary>
    /// Clears all bathroom categories and resets each bathroom component.
    /// </summary>
    private void InitBathroom()
    {
        bathroomMirrorMenu = false;
        bathroomWallMenu = false;
        bathroomGroundMenu = false;
        bathroomCarpetMenu = false;
        bathroomTowelMenu = false;
        bathroomCarpet.Init();
        bathroomMirror.Init();
        bathroomGround.Init();
        bathroomTowel.Init();
        bathroomWall.Init();
    }

    /// <summary>
    /// Builds the bathroom set once, with the same flag rule as the other Create methods.
    /// </summary>
    public void CreateBathroom()
    {
        if (isBathroomCreated == false)
        {
            bathroomCarpet.Create();
            bathroomMirror.Create();
            bathroomGround.Create();
            bathroomTowel.Create();
            bathroomWall.Create();
            isBathroomCreated = true;
        }
    }

    /// <summary>
    /// Destroys the bathroom components, then unloads unused assets. Does nothing unless the
    /// bathroom exists.
    /// </summary>
    public void DestroyBathroom()
    {
        if (isBathroomCreated == true)
        {
            bathroomCarpet.Destroy();
            bathroomMirror.Destroy();
            bathroomGround.Destroy();
            bathroomTowel.Destroy();
            bathroomWall.Destroy();
            Resources.UnloadUnusedAssets();
            isBathroomCreated = false;
        }
    }

    /// <summary>
    /// Forwards to one component. petMenu first selects dressing; otherwise the first created scene
    /// is chosen in the order living, kitchen, bathroom, room; within that group the first true
    /// category flag wins. If no flag is true, nothing happens. Example: after Pet() and then
    /// Hat(), petMenu and hatMenu are true, so dressingHat.Next() runs even when decor scenes are
    /// built.
    /// </summary>
    public void Next()
	{
		if (petMenu == true)
		{
			// The selectors keep at most one of these flags true, so this check order does not
			// change which item moves.
			if (clothMenu == true)
			{
				dressingCloth.Next();
			}
            else if (eyesMenu == true)
            {
                dressingEyes.Next();
            }
            else if (skinMenu == true)
			{
				dressingSkin.Next();
			}
			else if (hatMenu == true)
			{
				dressingHat.Next();
			}
			else if (glassesMenu == true)
			{
				dressingGlasses.Next();
			}
		}
		else if (isLivingCreated == true)
		{
            if (livingCarpetMenu == true)
            {
                livingCarpet.Next();
            }
            else if (livingGroundMenu == true)
            {
                livingGround.Next();
            }
            else if (livingSkyMenu == true)
            {
                livingSky.Next();
            }
            else if (livingLeftMenu == true)
            {
                livingLeft.Next();
            }
            else if (livingRightMenu == true)
            {
                livingRight.Next();
            }
        }
        else if (isKitchenCreated == true)
        {
            if (kitchenTableMenu == true)
            {
                kitchenTable.Next();
            }
            else if (kitchenGroundMenu == true)
            {
                kitchenFridge.Next();
            }
            else if (kitchenSkyMenu == true)
            {
                kitchenWall.Next();
            }
            else if (kitchenWindowMenu == true)
            {
                kitchenWindow.Next();
            }
        }
        else if (isBathroomCreated == true)
        {
            if (bathroomMirrorMenu == true)
            {
                bathroomMirror.Next();
            }
            else if (bathroomGroundMenu == true)
            {
                bathroomGround.Next();
            }
            else if (bathroomWallMenu == true)
            {
                bathroomWall.Next();
            }
            else if (bathroomCarpetMenu == true)
            {
                bathroomCarpet.Next();
            }
            else if (bathroomTowelMenu == true)
            {
                bathroomTowel.Next();
            }
        }
        else if (isRoomCreated == true)
        {
            if (roomBedMenu == true)
            {
                roomBed.Next();
            }
            else if (roomShelfMenu == true)
            {
                roomShelf.Next();
            }
            else if (roomWallMenu == true)
            {
                roomWall.Next();
            }
            else if (roomPillowMenu == true)
            {
                roomPillow.Next();
            }
            else if (roomLampMenu == true)
            {
                roomLamp.Next();
            }
        }
    }

    /// <summary>
    /// Uses the same routing as Next, including the priority order and the kitchen flag mapping,
    /// but calls Previous on the selected component.
    /// </summary>
    public void Previous()
    {
        if (petMenu == true)
        {
            if (clothMenu == true)
            {
                dressingCloth.Previous();
            }
            else if (eyesMenu == true)
            {
                dressingEyes.Previous();
            }
            else if (skinMenu == true)
            {
                dressingSkin.Previous();
            }
            else if (hatMenu == true)
            {
                dressingHat.Previous();
            }
            else if (glassesMenu == true)
            {
                dressingGlasses.Previous();
            }
        }
        else if (isLivingCreated == true)
        {
            if (livingCarpetMenu == true)
            {
                livingCarpet.Previous();
            }
            else if (livingGroundMenu == true)
            {
                livingGround.Previous();
            }
            else if (livingSkyMenu == true)
            {
                livingSky.Previous();
            }
            else if (livingLeftMenu == true)
            {
                livingLeft.Previous();
            }
            else if (livingRightMenu == true)
            {
                livingRight.Previous();
            }
        }
        else if (isKitchenCreated == true)
        {
            if (kitchenTableMenu == true)
            {
                kitchenTable.Previous();
            }
            else if (kitchenGroundMenu == true)
            {
                kitchenFridge.Previous();
            }
            else if (kitchenSkyMenu == true)
            {
                kitchenWall.Previous();
            }
            else if (kitchenWindowMenu == true)
            {
                kitchenWindow.Previous();
            }
        }
        else if (isBathroomCreated == true)
        {
            if (bathroomMirrorMenu == true)
            {
                bathroomMirror.Previous();
            }
            else if (bathroomGroundMenu == true)
            {
                bathroomGround.Previous();
            }
            else if (bathroomWallMenu == true)
            {
                bathroomWall.Previous();
            }
            else if (bathroomCarpetMenu == true)
            {
                bathroomCarpet.Previous();
            }
            else if (bathroomTowelMenu == true)
            {
                bathroomTowel.Previous();
            }
        }
        else if (isRoomCreated == true)
        {
            if (roomBedMenu == true)
            {
                roomBed.Previous();
            }
            else if (roomShelfMenu == true)
            {
                roomShelf.Previous();
            }
            else if (roomWallMenu == true)
            {
                roomWall.Previous();
            }
            else if (roomPillowMenu == true)
            {
                roomPillow.Previous();
            }
            else if (roomLampMenu == true)
            {
                roomLamp.Previous();
            }
        }
    }

    /// <summary>
    /// Uses the same routing as Next and forwards the purchase to the selected component. With no
    /// category selected, nothing happens.
    /// </summary>
    public void Purchase()
    {
        if (petMenu == true)
        {
            if (clothMenu == true)
            {
                dressingCloth.Purchase();
            }
            else if (eyesMenu == true)
            {
                dressingEyes.Purchase();
            }
            else if (skinMenu == true)
            {
                dressingSkin.Purchase();
            }
            else if (hatMenu == true)
            {
                dressingHat.Purchase();
            }
            else if (glassesMenu == true)
            {
                dressingGlasses.Purchase();
            }
        }
        else if (isLivingCreated == true)
        {
            if (livingCarpetMenu == true)
            {
                livingCarpet.Purchase();
            }
            else if (livingGroundMenu == true)
            {
                livingGround.Purchase();
            }
            else if (livingSkyMenu == true)
            {
                livingSky.Purchase();
            }
            else if (livingLeftMenu == true)
            {
                livingLeft.Purchase();
            }
            else if (livingRightMenu == true)
            {
                livingRight.Purchase();
            }
        }
        else if (isKitchenCreated == true)
        {
            if (kitchenTableMenu == true)
            {
                kitchenTable.Purchase();
            }
            else if (kitchenGroundMenu == true)
            {
                kitchenFridge.Purchase();
            }
            else if (kitchenSkyMenu == true)
            {
                kitchenWall.Purchase();
            }
            else if (kitchenWindowMenu == true)
            {
                kitchenWindow.Purchase();
            }
        }
        else if (isBathroomCreated == true)
        {
            if (bathroomMirrorMenu == true)
            {
                bathroomMirror.Purchase();
            }
            else if (bathroomGroundMenu == true)
            {
                bathroomGround.Purchase();
            }
            else if (bathroomWallMenu == true)
            {
                bathroomWall.Purchase();
            }
            else if (bathroomCarpetMenu == true)
            {
                bathroomCarpet.Purchase();
            }
            else if (bathroomTowelMenu == true)
            {
                bathroomTowel.Purchase();
            }
        }
        else if (isRoomCreated == true)
        {
            if (roomBedMenu == true)
            {
                roomBed.Purchase();
            }
            else if (roomShelfMenu == true)
            {
                roomShelf.Purchase();
            }
            else if (roomWallMenu == true)
            {
                roomWall.Purchase();
            }
            else if (roomPillowMenu == true)
            {
                roomPillow.Purchase();
            }
            else if (roomLampMenu == true)
            {
                roomLamp.Purchase();
            }
        }
    }

    /// <summary>
    /// Uses the same routing as Next and forwards the unlock to the selected component. With no
    /// category selected, nothing happens.
    /// </summary>
    public void Unlock()
    {
        if (petMenu == true)
        {
            if (clothMenu == true)
            {
                dressingCloth.Unlock();
            }
            else if (eyesMenu == true)
            {
                dressingEyes.Unlock();
            }
            else if (skinMenu == true)
            {
                dressingSkin.Unlock();
            }
            else if (hatMenu == true)
            {
                dressingHat.Unlock();
            }
            else if (glassesMenu == true)
            {
                dressingGlasses.Unlock();
            }
        }
        else if (isLivingCreated == true)
        {
            if (livingCarpetMenu == true)
            {
                livingCarpet.Unlock();
            }
            else if (livingGroundMenu == true)
            {
                livingGround.Unlock();
            }
            else if (livingSkyMenu == true)
            {
                livingSky.Unlock();
            }
            else if (livingLeftMenu == true)
            {
                livingLeft.Unlock();
            }
            else if (livingRightMenu == true)
            {
                livingRight.Unlock();
            }
        }
        else if (isKitchenCreated == true)
        {
            if (kitchenTableMenu == true)
            {
                kitchenTable.Unlock();
            }
            else if (kitchenGroundMenu == true)
            {
                kitchenFridge.Unlock();
            }
            else if (kitchenSkyMenu == true)
            {
                kitchenWall.Unlock();
            }
            else if (kitchenWindowMenu == true)
            {
                kitchenWindow.Unlock();
            }
        }
        else if (isBathroomCreated == true)
        {
            if (bathroomMirrorMenu == true)
            {
                bathroomMirror.Unlock();
            }
            else if (bathroomGroundMenu == true)
            {
                bathroomGround.Unlock();
            }
            else if (bathroomWallMenu == true)
            {
                bathroomWall.Unlock();
            }
            else if (bathroomCarpetMenu == true)
            {
                bathroomCarpet.Unlock();
            }
            else if (bathroomTowelMenu == true)
            {
                bathroomTowel.Unlock();
            }
        }
        else if (isRoomCreated == true)
        {
            if (roomBedMenu == true)
            {
                roomBed.Unlock();
            }
            else if (roomShelfMenu == true)
            {
                roomShelf.Unlock();
            }
            else if (roomWallMenu == true)
            {
                roomWall.Unlock();
            }
            else if (roomPillowMenu == true)
            {
                roomPillow.Unlock();
            }
            else if (roomLampMenu == true)
            {
                roomLamp.Unlock();
            }
        }
    }

    /// <summary>
    /// Forwarded only while petMenu is set and cloth, hat or glasses is selected. With skin or eyes
    /// selected, or in the decor group, the call does nothing.
    /// </summary>
    public void ButtonOff()
    {
        if (petMenu == true)
        {
            if (clothMenu == true)
            {
                dressingCloth.ButtonOff();
            }
            else if (hatMenu == true)
            {
                dressingHat.ButtonOff();
            }
            else if (glassesMenu == true)
            {
                dressingGlasses.ButtonOff();
            }
        }
    }

    /// <summary>
    /// Enters the dressing group. It shows the pet and sets petMenu so that Next and the other
    /// dispatch methods route to dressing. It clears every category, so none is active until a
    /// selector is pressed. Unlike the selectors, it calls no Init.
    /// </summary>
    public void Pet()
	{
        CharacterManager.characterManager.PetSleepShow();
        petMenu = true;
        clothMenu = false;
        skinMenu = false;
        eyesMenu = false;
        hatMenu = false;
        glassesMenu = false;
    }

	/// <summary>
	/// Leaves the dressing group and clears the living categories. It neither creates the scene nor
	/// calls Init, and the other scenes' flags keep their values.
	/// </summary>
	public void Living()
	{
		petMenu = false;
		livingLeftMenu = false;
		livingRightMenu = false;
        livingSkyMenu = false;
        livingGroundMenu = false;
        livingCarpetMenu = false;
    }

    /// <summary>
    /// Leaves the dressing group and clears the bathroom categories, without creating the scene or
    /// calling Init.
    /// </summary>
    public void Bathroom()
    {
        petMenu = false;
        bathroomMirrorMenu = false;
        bathroomWallMenu = false;
        bathroomTowelMenu = false;
        bathroomGroundMenu = false;
        bathroomCarpetMenu = false;
    }

    /// <summary>
    /// Leaves the dressing group and clears the room categories, without creating the scene or
    /// calling Init.
    /// </summary>
    public void Room()
	{
		petMenu = false;
        roomBedMenu = false;
        roomWallMenu = false;
        roomShelfMenu = false;
        roomPillowMenu = false;
        roomLampMenu = false;
    }

    /// <summary>
    /// Leaves the dressing group and clears the kitchen flags, including ground (fridge) and sky
    /// (wall).
    /// </summary>
    public void Kitchen()
    {
        petMenu = false;
        kitchenTableMenu = false;
        kitchenSkyMenu = false;
        kitchenGroundMenu = false;
        kitchenWindowMenu = false;
    }


    /// <summary>
    /// The first press selects cloth and resets all five dressing components. A press while cloth
    /// is selected advances to the next item. Example: with petMenu set, Cloth() twice gives one
    /// round of Init calls, then dressingCloth.Next(). Next routes by petMenu, so without a prior
    /// Pet() the second press reaches the decor branch instead of dressingCloth.
    /// </summary>
    public void Cloth()
    {
        if (clothMenu == true)
        {
            Next();
        }
        else
        {
            clothMenu = true;
            skinMenu = false;
            eyesMenu = false;
            hatMenu = false;
            glassesMenu = false;
            dressingSkin.Init();
            dressingEyes.Init();
            dressingHat.Init();
            dressingGlasses.Init();
            // The selected component's Init runs after the others'; keep it last when adding a
            // dressing component.
            dressingCloth.Init();
        }
    }

    /// <summary>
    /// Same select-or-advance toggle as Cloth, for eyes. Eyes has no ButtonOff forwarding.
    /// </summary>
    public void Eyes()
    {
        if (eyesMenu == true)
        {
            Next();
        }
        else
        {
            clothMenu = false;
            skinMenu = false;
            eyesMenu = true;
            hatMenu = false;
            glassesMenu = false;
            dressingSkin.Init();
            dressingCloth.Init();
            dressingHat.Init();
            dressingGlasses.Init();
            dressingEyes.Init();
        }
    }

    /// <summary>
    /// Same select-or-advance toggle as Cloth, for skin. Skin has no ButtonOff forwarding.
    /// </summary>
    public void Skin()
    {
        if (skinMenu == true)
        {
            Next();
        }
        else
        {
            clothMenu = false;
            skinMenu = true;
            eyesMenu = false;
            hatMenu = false;
            glassesMenu = false;
            dressingEyes.Init();
            dressingCloth.Init();
            dressingHat.Init();
            dressingGlasses.Init();
            dressingSkin.Init();
        }
    }

    /// <summary>
    /// Same select-or-advance toggle as Cloth, for the hat.
    /// </summary>
    public void Hat()
    {
        if (hatMenu == true)
        {
            Next();
        }
        else
        {
            clothMenu = false;
            skinMenu = false;
            eyesMenu = false;
            hatMenu = true;
            glassesMenu = false;
            dressingEyes.Init();
            dressingCloth.Init();
            dressingSkin.Init();
            dressingGlasses.Init();
            dressingHat.Init();
        }
    }

    /// <summary>
    /// Same select-or-advance toggle as Cloth, for glasses.
    /// </summary>
    public void Glasses()
    {
        if (glassesMenu == true)
        {
            Next();
        }
        else
        {
            clothMenu = false;
            skinMenu = false;
            eyesMenu = false;
            hatMenu = false;
            glassesMenu = true;
            dressingEyes.Init();
            dressingCloth.Init();
            dressingSkin.Init();
            dressingHat.Init();
            dressingGlasses.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the living carpet. The advance reaches livingCarpet only while petMenu
    /// is false and living is the first created scene.
    /// </summary>
    public void LivingCarpet()
    {
        if (livingCarpetMenu == true)
        {
            Next();
        }
        else
        {
            livingLeftMenu = false;
            livingRightMenu = false;
            livingSkyMenu = false;
            livingGroundMenu = false;
            livingCarpetMenu = true;
            livingLeft.Init();
            livingRight.Init();
            livingGround.Init();
            livingSky.Init();
            livingCarpet.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the living sky, with the selected component initialised last.
    /// </summary>
    public void LivingSky()
    {
        if (livingSkyMenu == true)
        {
            Next();
        }
        else
        {
            livingLeftMenu = false;
            livingRightMenu = false;
            livingSkyMenu = true;
            livingGroundMenu = false;
            livingCarpetMenu = false;
            livingLeft.Init();
            livingRight.Init();
            livingGround.Init();
            livingCarpet.Init();
            livingSky.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the living ground.
    /// </summary>
    public void LivingGround()
    {
        if (livingGroundMenu == true)
        {
            Next();
        }
        else
        {
            livingLeftMenu = false;
            livingRightMenu = false;
            livingSkyMenu = false;
            livingGroundMenu = true;
            livingCarpetMenu = false;
            livingLeft.Init();
            livingRight.Init();
            livingCarpet.Init();
            livingSky.Init();
            livingGround.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the living right component.
    /// </summary>
    public void LivingRight()
    {
        if (livingRightMenu == true)
        {
            Next();
        }
        else
        {
            livingLeftMenu = false;
            livingRightMenu = true;
            livingSkyMenu = false;
            livingGroundMenu = false;
            livingCarpetMenu = false;
            livingLeft.Init();
            livingCarpet.Init();
            livingGround.Init();
            livingSky.Init();
            livingRight.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the living left component.
    /// </summary>
    public void LivingLeft()
    {
        if (livingLeftMenu == true)
        {
            Next();
        }
        else
        {
            livingLeftMenu = true;
            livingRightMenu = false;
            livingSkyMenu = false;
            livingGroundMenu = false;
            livingCarpetMenu = false;
            livingCarpet.Init();
            livingRight.Init();
            livingGround.Init();
            livingSky.Init();
            livingLeft.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the room pillow. Next reaches the room branch only when living,
    /// kitchen and bathroom are all not created, so otherwise a second press moves another scene's
    /// item or nothing.
    /// </summary>
    public void RoomPillow()
    {
        if (roomPillowMenu == true)
        {
            Next();
        }
        else
        {
            roomBedMenu = false;
            roomWallMenu = false;
            roomShelfMenu = false;
            roomLampMenu = false;
            roomPillowMenu = true;
            roomBed.Init();
            roomShelf.Init();
            roomWall.Init();
            roomLamp.Init();
            roomPillow.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the room wall.
    /// </summary>
    public void RoomWall()
    {
        if (roomWallMenu == true)
        {
            Next();
        }
        else
        {
            roomBedMenu = false;
            roomWallMenu = true;
            roomLampMenu = false;
            roomShelfMenu = false;
            roomPillowMenu = false;
            roomBed.Init();
            roomShelf.Init();
            roomPillow.Init();
            roomLamp.Init();
            roomWall.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the room shelf.
    /// </summary>
    public void RoomShelf()
    {
        if (roomShelfMenu == true)
        {
            Next();
        }
        else
        {
            roomBedMenu = false;
            roomWallMenu = false;
            roomShelfMenu = true;
            roomLampMenu = false;
            roomPillowMenu = false;
            roomBed.Init();
            roomWall.Init();
            roomPillow.Init();
            roomLamp.Init();
            roomShelf.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the room bed.
    /// </summary>
    public void RoomBed()
    {
        if (roomBedMenu == true)
        {
            Next();
        }
        else
        {
            roomBedMenu = true;
            roomWallMenu = false;
            roomLampMenu = false;
            roomShelfMenu = false;
            roomPillowMenu = false;
            roomShelf.Init();
            roomWall.Init();
            roomPillow.Init();
            roomLamp.Init();
            roomBed.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the room lamp.
    /// </summary>
    public void RoomLamp()
    {
        if (roomLampMenu == true)
        {
            Next();
        }
        else
        {
            roomLampMenu = true;
            roomWallMenu = false;
            roomBedMenu = false;
            roomShelfMenu = false;
            roomPillowMenu = false;
            roomShelf.Init();
            roomWall.Init();
            roomPillow.Init();
            roomBed.Init();
            roomLamp.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the kitchen window. The kitchen branch is used only when living is not
    /// created.
    /// </summary>
    public void KitchenWindow()
    {
        if (kitchenWindowMenu == true)
        {
            Next();
        }
        else
        {
            kitchenTableMenu = false;
            kitchenSkyMenu = false;
            kitchenGroundMenu = false;
            kitchenWindowMenu = true;
            kitchenTable.Init();
            kitchenFridge.Init();
            kitchenWall.Init();
            kitchenWindow.Init();
        }
    }

    /// <summary>
    /// Selects the kitchen wall through kitchenSkyMenu, the flag that every dispatch method maps to
    /// kitchenWall.
    /// </summary>
    public void KitchenWall()
    {
        if (kitchenSkyMenu == true)
        {
            Next();
        }
        else
        {
            kitchenTableMenu = false;
            kitchenSkyMenu = true;
            kitchenGroundMenu = false;
            kitchenWindowMenu = false;
            kitchenTable.Init();
            kitchenFridge.Init();
            kitchenWindow.Init();
            kitchenWall.Init();
        }
    }

    /// <summary>
    /// Selects the fridge through kitchenGroundMenu, the flag that every dispatch method maps to
    /// kitchenFridge.
    /// </summary>
    public void KitchenFridge()
    {
        if (kitchenGroundMenu == true)
        {
            Next();
        }
        else
        {
            kitchenTableMenu = false;
            kitchenSkyMenu = false;
            kitchenGroundMenu = true;
            kitchenWindowMenu = false;
            kitchenTable.Init();
            kitchenWall.Init();
            kitchenWindow.Init();
            kitchenFridge.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the kitchen table.
    /// </summary>
    public void KitchenTable()
    {
        if (kitchenTableMenu == true)
        {
            Next();
        }
        else
        {
            kitchenTableMenu = true;
            kitchenSkyMenu = false;
            kitchenGroundMenu = false;
            kitchenWindowMenu = false;
            kitchenFridge.Init();
            kitchenWall.Init();
            kitchenWindow.Init();
            kitchenTable.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the bathroom carpet. The bathroom branch is used only when living and
    /// kitchen are both not created.
    /// </summary>
    public void BathroomCarpet()
    {
        if (bathroomCarpetMenu == true)
        {
            Next();
        }
        else
        {
            bathroomMirrorMenu = false;
            bathroomWallMenu = false;
            bathroomGroundMenu = false;
            bathroomTowelMenu = false;
            bathroomCarpetMenu = true;
            bathroomMirror.Init();
            bathroomGround.Init();
            bathroomTowel.Init();
            bathroomWall.Init();
            bathroomCarpet.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the bathroom wall.
    /// </summary>
    public void BathroomWall()
    {
        if (bathroomWallMenu == true)
        {
            Next();
        }
        else
        {
            bathroomMirrorMenu = false;
            bathroomWallMenu = true;
            bathroomGroundMenu = false;
            bathroomCarpetMenu = false;
            bathroomTowelMenu = false;
            bathroomMirror.Init();
            bathroomGround.Init();
            bathroomCarpet.Init();
            bathroomTowel.Init();
            bathroomWall.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the bathroom ground.
    /// </summary>
    public void BathroomGround()
    {
        if (bathroomGroundMenu == true)
        {
            Next();
        }
        else
        {
            bathroomMirrorMenu = false;
            bathroomWallMenu = false;
            bathroomGroundMenu = true;
            bathroomTowelMenu = false;
            bathroomCarpetMenu = false;
            bathroomMirror.Init();
            bathroomWall.Init();
            bathroomTowel.Init();
            bathroomCarpet.Init();
            bathroomGround.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the bathroom mirror.
    /// </summary>
    public void BathroomMirror()
    {
        if (bathroomMirrorMenu == true)
        {
            Next();
        }
        else
        {
            bathroomMirrorMenu = true;
            bathroomWallMenu = false;
            bathroomTowelMenu = false;
            bathroomGroundMenu = false;
            bathroomCarpetMenu = false;
            bathroomGround.Init();
            bathroomWall.Init();
            bathroomTowel.Init();
            bathroomCarpet.Init();
            bathroomMirror.Init();
        }
    }

    /// <summary>
    /// Select-or-advance for the bathroom towel.
    /// </summary>
    public void BathroomTowel()
    {
        if (bathroomTowelMenu == true)
        {
            Next();
        }
        else
        {
            bathroomMirrorMenu = false;
            bathroomWallMenu = false;
            bathroomTowelMenu = true;
            bathroomGroundMenu = false;
            bathroomCarpetMenu = false;
            bathroomGround.Init();
            bathroomWall.Init();
            bathroomMirror.Init();
            bathroomCarpet.Init();
            bathroomTowel.Init();
        }
    }
}
