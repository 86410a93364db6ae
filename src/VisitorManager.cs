/*
 * Sets up a visitor scene. In Awake it picks a random outfit for the visitor character and a
 * random decoration for four rooms, and writes each choice into a static field on a per-item
 * class. In Start it loads the atlas at a resolution that suits the screen, cycles a random flag
 * intro, and rolls a starting like count from the current level. Most picks draw an index into a
 * per-item levelRequired array and keep it when the required level is at or below
 * VisitorLevelManager.currentLevel. A locked pick is still kept one time in ten. Like, Reward and
 * Quit are the public entry points, and Quit clears the shared static flags before it loads the
 * main scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VisitorManager : MonoBehaviour
{
    #region Values
    [Header("Like")]
    private int randomLike;
    public UILabel like;

    [Header("Reward")]
    public UILabel rewardLabel;
    /// <summary>
    /// Each Reward call activates either diamonds or sticker, never both. Which one depends on the
    /// stored sticker progress.
    /// </summary>
    public GameObject diamonds;
    public GameObject sticker;
    /// <summary>
    /// The diamond amount from the last Reward roll, from 1 to 10. The sticker path does not set
    /// it.
    /// </summary>
    int reward;

    [Header("Flag")]
    public UISprite flag;
    /// <summary>
    /// Changes to a random flag sprite on every FlagIntro tick during the intro. StopFlagIntro then
    /// copies flag's sprite into it.
    /// </summary>
    public UISprite flagIntro;

    // Character
    int randomHat,
        randomCloth,
        randomSkin,
        randomEyes,
        randomGlasses;

    // Decoration
    int randomLivingSky,
        randomLivingGround,
        randomLivingCarpet,
        randomLivingLeft,
        randomLivingRight,
        randomRoomWall,
        randomRoomLamp,
        randomRoomPillow,
        randomRoomBed,
        randomRoomShelf,
        randomBathroomWall,
        randomBathroomGround,
        randomBathroomCarpet,
        randomBathroomMirror,
        randomBathroomTowel,
        randomKitchenWall,
        randomKitchenFridge,
        randomKitchenWindow,
        randomKitchenTable;

    /// <summary>
    /// Loaded in Start, where it gets either an HD or an SD replacement. Quit sets it to null
    /// before unused assets are unloaded.
    /// </summary>
    private UIAtlas visitorAtlas;
    #endregion

    #region Start & Awake
    /// <summary>
    /// Runs the character draw and then the decoration draw before this object's Start. Both read
    /// VisitorLevelManager.currentLevel as it stands at that moment.
    /// </summary>
    void Awake()
    {
        RandomCharacterAlgorythm();
        // Only writes the static random fields of the room items. Nothing in this class builds the
        // rooms from them.
        RandomDecoAlgorythm();
    }
    /// <summary>
    /// Start runs after Awake has already written all the character and decoration choices. Its own
    /// work is limited to the atlas, the flag and the like count.
    /// </summary>
    void Start()
    {
        // Atlas
        visitorAtlas = Resources.Load("Atlas/Visitor/Visitor", typeof(UIAtlas)) as UIAtlas;

        // NGUI forwards an atlas to its replacement. Screens at least 720 pixels tall therefore
        // draw Visitor sprites from the HD atlas, and shorter screens, for example 480 pixels,
        // draw from the SD one.
        if (Screen.height >= 720)
        {
            visitorAtlas.replacement = Resources.Load("Atlas/Visitor/Visitor_HD", typeof(UIAtlas)) as UIAtlas;
        }

        else
        {
            visitorAtlas.replacement = Resources.Load("Atlas/Visitor/Visitor_SD", typeof(UIAtlas)) as UIAtlas;
        }

        // Random Flag
        flag.spriteName = "Flag" + Random.Range(1, 45);

        // Flag Intro Animation
        InvokeRepeating("FlagIntro", 0f, 0.075f);
        // The InvokeRepeating call above fires FlagIntro at once and then every 0.075 seconds.
        // Stopping at 1.25 seconds gives about 17 flag changes (0, 0.075 … 1.2) before the final
        // flag is shown.
        Invoke("StopFlagIntro", 1.25f);

        // Runs last in Start. It calls into VisitorLevelManager and writes the like label, so the
        // label holds a number from the first frame after Start.
        RandomLikeAlgorythm();
    }
    void FlagIntro()
    {
        // Random.Range with int bounds leaves out the upper bound, so names run from Flag1 to
        // Flag44. This is the same range the final flag is drawn from.
        flagIntro.spriteName = "Flag" + Random.Range(1, 45);
    }

    /// <summary>
    /// Runs once, through the Invoke scheduled in Start, so the intro always ends on the flag
    /// chosen there.
    /// </summary>
    void StopFlagIntro()
    {
        flagIntro.spriteName = flag.spriteName;
        // Stops the repeating FlagIntro calls. Without this, a later tick would overwrite the
        // copied sprite with another random flag.
        CancelInvoke("FlagIntro");
    }
    #endregion

    #region Functions
    /// <summary>
    /// Public handler. Each call raises the shown count by one and adds one to the stored
    /// Travel_Like_Give total. Nothing here limits how many times it can be called.
    /// </summary>
    public void Like()
    {
        randomLike++;
        like.text = randomLike.ToString();
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first like ever stores 1. A
        // stored total of 12 becomes 13.
        PlayerPrefs.SetInt("Travel_Like_Give", PlayerPrefs.GetInt("Travel_Like_Give") + 1);
    }
    /// <summary>
    /// Public handler that grants one reward per call. A player gets a sticker while
    /// Stickers_Progress is below 79 and diamonds from then on.
    /// </summary>
    public void Reward()
    {
        // A missing key reads as 0, so a new player gets the sticker. A progress of 78 still gives
        // a sticker, and 79 or more gives diamonds.
        if (PlayerPrefs.GetInt("Stickers_Progress") < 79)
        {
            NGUITools.SetActive(sticker, true);
            rewardLabel.text = "1";
            // Stores 1 rather than adding to a count, so several calls in a row still leave
            // Stickers_Won at 1.
            PlayerPrefs.SetInt("Stickers_Won", 1);
        }

        else
        {
            NGUITools.SetActive(diamonds, true);
            // The integer upper bound is left out, so the roll gives 1 to 10 diamonds.
            reward = Random.Range(1, 11);
            rewardLabel.text = reward.ToString();
            // Adds the roll to the stored total. For example, 30 stored plus a roll of 7 leaves
            // 37, and a missing key counts as 0.
            PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt("Diamonds") + reward);
        }
    }

    /// <summary>
    /// Builds the starting like count from three parts. The first is a level term, 1 to 9 times the
    /// current level. The second is a boost term, 0 to 4 times boost as an int. The third is a
    /// bonus range picked by level band. Worked through: at level 25, first roll 4, second roll 3
    /// and boost 2, the result is 100 + 6 = 106 plus a band bonus of 100 to 499.
    /// </summary>
    void RandomLikeAlgorythm()
    {
        // Called just before boost is read on the next line. Whatever it updates in
        // VisitorLevelManager is in place for the formula.
        VisitorLevelManager.GetBoostValue();
        // Both multipliers use integer Range, so they stop at 9 and 4. At level 1 with boost 0,
        // the base is 1 to 9 before the band bonus.
        randomLike = Random.Range(1, 10) * VisitorLevelManager.currentLevel + (Random.Range(0, 5) * (int)VisitorLevelManager.boost);
        // The bands are checked from the lowest bound up, so the first matching bound wins. Level
        // 10 lands here, and level 11 goes to the next band. Levels above 99 match no band and get
        // no bonus.
        if (VisitorLevelManager.currentLevel <= 10)
        {
            // Upper bounds are left out: 0 to 9 extra here, 100 to 249 for levels 11 to 20, 100 to
            // 499 for 21 to 30, and so on.
            randomLike += Random.Range(0, 10);
        }
        else if (VisitorLevelManager.currentLevel <= 20)
        {
            randomLike += Random.Range(100, 250);
        }
        else if (VisitorLevelManager.currentLevel <= 30)
        {
            randomLike += Random.Range(100, 500);
        }
        else if (VisitorLevelManager.currentLevel <= 40)
        {
            randomLike += Random.Range(100, 750);
        }
        else if (VisitorLevelManager.currentLevel <= 50)
        {
            randomLike += Random.Range(100, 1000);
        }
        else if (VisitorLevelManager.currentLevel <= 60)
        {
            // From level 51 up the lower bound of the bonus also rises. It is 350 here and for
            // levels 61 to 70, then 500, 750 and 1000.
            randomLike += Random.Range(350, 2000);
        }
        else if (VisitorLevelManager.currentLevel <= 70)
        {
            randomLike += Random.Range(350, 4000);
        }
        else if (VisitorLevelManager.currentLevel <= 80)
        {
            randomLike += Random.Range(500, 6000);
        }
        else if (VisitorLevelManager.currentLevel <= 90)
        {
            randomLike += Random.Range(750, 8000);
        }
        else if (VisitorLevelManager.currentLevel <= 99)
        {
            // The top band covers levels 91 to 99 and adds 1000 to 9999.
            randomLike += Random.Range(1000, 10000);
        }

        // Writes the seeded count to the label. Later Like calls count up from this value.
        like.text = randomLike.ToString();
    }

    /// <summary>
    /// Makes the visitor character. The draw fills the static randomCharacter fields, and then each
    /// dressing part's Create is called.
    /// </summary>
    void RandomCharacterAlgorythm()
    {
        // Must run before the Create calls, because every static randomCharacter field is written
        // before any part is created.
        CharacterRandom();

        // Create is called in the order skin, cloth, hat, eyes, glasses. That is not the order in
        // which CharacterRandom draws them.
        VisitorCharacterManager.characterManager.custom.dressingSkin.Create();
        VisitorCharacterManager.characterManager.custom.dressingCloth.Create();
        VisitorCharacterManager.characterManager.custom.dressingHat.Create();
        VisitorCharacterManager.characterManager.custom.dressingEyes.Create();
        VisitorCharacterManager.characterManager.custom.dressingGlasses.Create();
    }

    void RandomDecoAlgorythm()
    {
        // Integer Range leaves out 14, so cases 0 to 13 each have a 1 in 14 chance. Cases 0 to 12
        // choose, room by room, between Same (items matched to one anchor index) and Random (each
        // item drawn on its own).
        switch (Random.Range(0, 14))
        {
            // Every room is matched here. Case 12 is the other extreme, with every room drawn
            // independently.
            case 0: LivingSame(); RoomSame(); BathroomSame(); KitchenSame(); break; //All Same
            case 1: LivingSame(); RoomRandom(); BathroomRandom(); KitchenRandom(); break;
            case 2: LivingRandom(); RoomSame(); BathroomRandom(); KitchenRandom(); break;
            case 3: LivingRandom(); RoomRandom(); BathroomSame(); KitchenRandom(); break;
            case 4: LivingRandom(); RoomRandom(); BathroomRandom(); KitchenSame(); break;
            case 5: LivingSame(); RoomSame(); BathroomRandom(); KitchenRandom(); break;
            case 6: LivingRandom(); RoomSame(); BathroomSame(); KitchenRandom(); break;
            case 7: LivingSame(); RoomRandom(); BathroomRandom(); KitchenSame(); break;
            case 8: LivingSame(); RoomSame(); BathroomSame(); KitchenRandom(); break;
            case 9: LivingRandom(); RoomSame(); BathroomSame(); KitchenSame(); break;
            case 10: LivingSame(); RoomRandom(); BathroomSame(); KitchenSame(); break;
            case 11: LivingSame(); RoomSame(); BathroomRandom(); KitchenSame(); break;
            case 12: LivingRandom(); RoomRandom(); BathroomRandom(); KitchenRandom(); break;
            // Unlike case 0, AllSame puts one index on all four rooms and skips the level check.
            case 13: AllSame(); break;
        }
    }

    /// <summary>
    /// Draws the character's five parts in the order skin, eyes, cloth, glasses, hat. Each result
    /// goes into that part's static randomCharacter field. Skin and eyes always end with some
    /// index. Cloth, glasses and hat can be forced to 0 or, when locked, left at their earlier
    /// value.
    /// </summary>
    void CharacterRandom()
    {
        // SKIN
        {
            // Skin and eyes draw from 1 to Length - 1, so index 0 is never picked. Their arrays
            // need at least two entries for index 1 to exist.
            randomSkin = Random.Range(1, VisitorCharacterManager.characterManager.custom.dressingSkin.levelRequired.Length);

            // The pick is accepted when the item's required level is at or below the current
            // level. For example, requirement 12 at level 15 passes, and requirement 20 does not.
            if (
                VisitorCharacterManager.characterManager.custom.dressingSkin.levelRequired[randomSkin] <= VisitorLevelManager.currentLevel)
            {
                VisitorDressingSkin.randomCharacter = randomSkin;
            }

            else if (Random.Range(0, 10) == 1)
            {
                // A locked skin still gets through when Range(0, 10) returns 1, which is a 1 in 10
                // chance.
                VisitorDressingSkin.randomCharacter = randomSkin;
            }

            else
            {
                // Fallback when a locked draw loses the 1 in 10 roll: skin 1, whatever its own
                // requirement is.
                VisitorDressingSkin.randomCharacter = 1;
            }
        }

        // EYES
        {

            randomEyes = Random.Range(1, VisitorCharacterManager.characterManager.custom.dressingEyes.levelRequired.Length);

            // Eyes use the same gate as skin. A locked pick is kept one time in ten.
            if (VisitorCharacterManager.characterManager.custom.dressingEyes.levelRequired[randomEyes] <= VisitorLevelManager.currentLevel)
            {
                VisitorDressingEyes.randomCharacter = randomEyes;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorDressingEyes.randomCharacter = randomEyes;
            }

            else
            {
                // Eyes fall back to index 1 as well.
                VisitorDressingEyes.randomCharacter = 1;
            }
        }

        // CLOTH
        {
            // Cloth, glasses and hat first have a 1 in 10 chance to be set to index 0 outright.
            // Otherwise they make a full draw.
            if (Random.Range(0, 10) != 1)
            {
                // The lower bound here is 0, so index 0 can also come from the draw itself.
                randomCloth = Random.Range(0, VisitorCharacterManager.characterManager.custom.dressingCloth.levelRequired.Length);

                if (VisitorCharacterManager.characterManager.custom.dressingCloth.levelRequired[randomCloth] <= VisitorLevelManager.currentLevel)
                {
                    VisitorDressingCloth.randomCharacter = randomCloth;
                }

                else if (Random.Range(0, 10) == 1)
                {
                    // There is no else branch, unlike skin and eyes. A locked cloth that loses the
                    // roll leaves VisitorDressingCloth.randomCharacter at the value it held before
                    // this call.
                    VisitorDressingCloth.randomCharacter = randomCloth;
                }
            }

            else
            {
                // Forced to index 0 without reading levelRequired[0].
                VisitorDressingCloth.randomCharacter = 0;
            }
        }

        // GLASSES
        {
            // Glasses follow the cloth rule. A 1 in 10 roll forces 0; otherwise a gated draw from
            // 0 to Length - 1 is made, with the same 1 in 10 override.
            if (Random.Range(0, 10) != 1)
            {
                randomGlasses = Random.Range(0, VisitorCharacterManager.characterManager.custom.dressingGlasses.levelRequired.Length);

                if (VisitorCharacterManager.characterManager.custom.dressingGlasses.levelRequired[randomGlasses] <= VisitorLevelManager.currentLevel)
                {
                    VisitorDressingGlasses.randomCharacter = randomGlasses;
                }

                else if (Random.Range(0, 10) == 1)
                {
                    VisitorDressingGlasses.randomCharacter = randomGlasses;
                }
            }

            else
            {
                // Forced glasses index 0, again without a level check.
                VisitorDressingGlasses.randomCharacter = 0;
            }
        }

        // HAT
        {
            // Hat follows the same rule. A locked hat that loses both rolls keeps its earlier
            // static value.
            if (Random.Range(0, 10) != 1)
            {
                randomHat = Random.Range(0, VisitorCharacterManager.characterManager.custom.dressingHat.levelRequired.Length);

                if (VisitorCharacterManager.characterManager.custom.dressingHat.levelRequired[randomHat] <= VisitorLevelManager.currentLevel)
                {
                    VisitorDressingHat.randomCharacter = randomHat;
                }

                else if (Random.Range(0, 10) == 1)
                {
                    VisitorDressingHat.randomCharacter = randomHat;
                }
            }

            else
            {
                // Forced hat index 0.
                VisitorDressingHat.randomCharacter = 0;
            }
        }
    }

    /// <summary>
    /// Matches the living room to one anchor. The sky index is drawn and gated first. Then ground,
    /// carpet, left and right each have an even chance to reuse that index, if their own list is
    /// long enough. Each then goes through the same level gate.
    /// </summary>
    void LivingSame()
    {
        // The anchor stays in randomLivingSky even when the sky fails the gate. Later items can
        // still match an index that VisitorLivingSky.random did not receive.
        randomLivingSky = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingSky.levelRequired.Length);

        if (VisitorCharacterManager.characterManager.custom.livingSky.levelRequired[randomLivingSky] <= VisitorLevelManager.currentLevel)
        {
            VisitorLivingSky.random = randomLivingSky;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorLivingSky.random = randomLivingSky;
        }

        // Range(0, 2) returns 0 or 1, so this is a 50% chance to try matching the sky.
        if (Random.Range(0, 2) == 1)
        {
            // A Length greater than the index means the index exists in this list. For example,
            // with sky 5, a ground list of 6 entries reuses 5, and one of 5 entries draws again.
            if (VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length > randomLivingSky)
            {
                randomLivingGround = randomLivingSky;
            }

            else
            {
                // The list is too short to hold the sky index, so an independent draw from 1 is
                // made instead.
                randomLivingGround = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length);
            }
        }
        else
        {
            randomLivingGround = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length);
        }

        // Matched or not, the ground index goes through the same gate: an allowed level, or the 1
        // in 10 override. If it fails both, VisitorLivingGround.random is not written.
        if (VisitorCharacterManager.characterManager.custom.livingGround.levelRequired[randomLivingGround] <= VisitorLevelManager.currentLevel)
        {
            VisitorLivingGround.random = randomLivingGround;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorLivingGround.random = randomLivingGround;
        }

        if (Random.Range(0, 2) == 1)
        {
            // Carpet repeats the ground steps with its own 50% roll against the sky index.
            if (VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length > randomLivingSky)
            {
                randomLivingCarpet = randomLivingSky;
            }

            else
            {
                randomLivingCarpet = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length);
            }
        }
        else
        {
            randomLivingCarpet = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired[randomLivingCarpet] <= VisitorLevelManager.currentLevel)
        {
            VisitorLivingCarpet.random = randomLivingCarpet;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorLivingCarpet.random = randomLivingCarpet;
        }

        if (Random.Range(0, 2) == 1)
        {
            // Left uses the same length check against the sky index, so a short left list always
            // falls back to an independent draw.
            if (VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length > randomLivingSky)
            {
                randomLivingLeft = randomLivingSky;
            }

            else
            {
                randomLivingLeft = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length);
            }
        }
        else
        {
            randomLivingLeft = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired[randomLivingLeft] <= VisitorLevelManager.currentLevel)
        {
            VisitorLivingLeft.random = randomLivingLeft;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorLivingLeft.random = randomLivingLeft;
        }

        if (Random.Range(0, 2) == 1)
        {
            // Right is the last matched item. Its roll and its length check are separate from the
            // earlier ones, so any mix of matched and independent items can come out.
            if (VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length > randomLivingSky)
            {
                randomLivingRight = randomLivingSky;
            }

            else
            {
                randomLivingRight = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length);
            }
        }
        else
        {
            randomLivingRight = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.livingRight.levelRequired[randomLivingRight] <= VisitorLevelManager.currentLevel)
        {
            VisitorLivingRight.random = randomLivingRight;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorLivingRight.random = randomLivingRight;
        }
    }

    /// <summary>
    /// Draws each living-room item on its own from 1 to Length - 1, each through the level gate
    /// with the 1 in 10 override. Nothing ties one item to another.
    /// </summary>
    void LivingRandom()
    {
        // SKY
        {
            // Still stored in randomLivingSky, but no later item in this method reads it.
            randomLivingSky = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingSky.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.livingSky.levelRequired[randomLivingSky] <= VisitorLevelManager.currentLevel)
            {
                VisitorLivingSky.random = randomLivingSky;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorLivingSky.random = randomLivingSky;
            }
        }

        // GROUND
        {
            // The ground is drawn from its own list length, so it can never go out of range. A
            // locked ground that loses the roll leaves its static value unchanged.
            randomLivingGround = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.livingGround.levelRequired[randomLivingGround] <= VisitorLevelManager.currentLevel)
            {
                VisitorLivingGround.random = randomLivingGround;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorLivingGround.random = randomLivingGround;
            }
        }

        // CARPET
        {
            randomLivingCarpet = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired[randomLivingCarpet] <= VisitorLevelManager.currentLevel)
            {
                VisitorLivingCarpet.random = randomLivingCarpet;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorLivingCarpet.random = randomLivingCarpet;
            }
        }

        // LEFT
        {
            randomLivingLeft = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired[randomLivingLeft] <= VisitorLevelManager.currentLevel)
            {
                VisitorLivingLeft.random = randomLivingLeft;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorLivingLeft.random = randomLivingLeft;
            }
        }

        // RIGHT
        {
            randomLivingRight = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.livingRight.levelRequired[randomLivingRight] <= VisitorLevelManager.currentLevel)
            {
                VisitorLivingRight.random = randomLivingRight;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorLivingRight.random = randomLivingRight;
            }
        }
    }

    /// <summary>
    /// Uses the same matching scheme as LivingSame, with the wall as anchor. Shelf, pillow, lamp
    /// and bed are tried in that order, each with a 50% chance to reuse the wall index.
    /// </summary>
    void RoomSame()
    {
        // The wall index is the anchor and is kept even when the wall itself is locked and loses
        // the roll.
        randomRoomWall = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomWall.levelRequired.Length);

        if (VisitorCharacterManager.characterManager.custom.roomWall.levelRequired[randomRoomWall] <= VisitorLevelManager.currentLevel)
        {
            VisitorRoomWall.random = randomRoomWall;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorRoomWall.random = randomRoomWall;
        }

        if (Random.Range(0, 2) == 1)
        {
            // For example, wall 3 and a shelf list of 4 entries reuse 3. A list of 3 entries has
            // only indices 0 to 2, so it draws again.
            if (VisitorCharacterManager.characterManager.custom.roomShelf.levelRequired.Length > randomRoomWall)
            {
                randomRoomShelf = randomRoomWall;
            }

            else
            {
                randomRoomShelf = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomShelf.levelRequired.Length);
            }
        }
        else
        {
            randomRoomShelf = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomShelf.levelRequired.Length);
        }

        // The shelf gate is separate from the wall's, so a matched shelf can be accepted while the
        // wall it copied was refused.
        if (VisitorCharacterManager.characterManager.custom.roomShelf.levelRequired[randomRoomShelf] <= VisitorLevelManager.currentLevel)
        {
            VisitorRoomShelf.random = randomRoomShelf;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorRoomShelf.random = randomRoomShelf;
        }

        if (Random.Range(0, 2) == 1)
        {
            if (VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length > randomRoomWall)
            {
                randomRoomPillow = randomRoomWall;
            }

            else
            {
                randomRoomPillow = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length);
            }
        }
        else
        {
            randomRoomPillow = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired[randomRoomPillow] <= VisitorLevelManager.currentLevel)
        {
            VisitorRoomPillow.random = randomRoomPillow;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorRoomPillow.random = randomRoomPillow;
        }

        if (Random.Range(0, 2) == 1)
        {
            if (VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length > randomRoomWall)
            {
                randomRoomLamp = randomRoomWall;
            }

            else
            {
                randomRoomLamp = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length);
            }
        }
        else
        {
            randomRoomLamp = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired[randomRoomLamp] <= VisitorLevelManager.currentLevel)
        {
            VisitorRoomLamp.random = randomRoomLamp;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorRoomLamp.random = randomRoomLamp;
        }

        // The bed is the last matched item, tried after lamp.
        if (Random.Range(0, 2) == 1)
        {
            if (VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length > randomRoomWall)
            {
                randomRoomBed = randomRoomWall;
            }

            else
            {
                randomRoomBed = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length);
            }
        }
        else
        {
            randomRoomBed = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.roomBed.levelRequired[randomRoomBed] <= VisitorLevelManager.currentLevel)
        {
            VisitorRoomBed.random = randomRoomBed;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorRoomBed.random = randomRoomBed;
        }
    }

    /// <summary>
    /// Draws wall, pillow, shelf, lamp and bed on their own from 1 to Length - 1. Each goes through
    /// the level gate with the 1 in 10 override.
    /// </summary>
    void RoomRandom()
    {
        // WALL
        {
            randomRoomWall = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomWall.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.roomWall.levelRequired[randomRoomWall] <= VisitorLevelManager.currentLevel)
            {
                VisitorRoomWall.random = randomRoomWall;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorRoomWall.random = randomRoomWall;
            }
        }

        // PILLOW
        {
            randomRoomPillow = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired[randomRoomPillow] <= VisitorLevelManager.currentLevel)
            {
                VisitorRoomPillow.random = randomRoomPillow;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorRoomPillow.random = randomRoomPillow;
            }
        }

        // SHELF
        {
            randomRoomShelf = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomShelf.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.roomShelf.levelRequired[randomRoomShelf] <= VisitorLevelManager.currentLevel)
            {
                VisitorRoomShelf.random = randomRoomShelf;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorRoomShelf.random = randomRoomShelf;
            }
        }

        // LAMP
        {
            randomRoomLamp = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired[randomRoomLamp] <= VisitorLevelManager.currentLevel)
            {
                VisitorRoomLamp.random = randomRoomLamp;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorRoomLamp.random = randomRoomLamp;
            }
        }

        // BED
        {
            randomRoomBed = Random.Range(1, VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.roomBed.levelRequired[randomRoomBed] <= VisitorLevelManager.currentLevel)
            {
                VisitorRoomBed.random = randomRoomBed;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorRoomBed.random = randomRoomBed;
            }
        }
    }

    /// <summary>
    /// Uses the same matching scheme, with the bathroom wall as anchor for ground, carpet, mirror
    /// and towel. Each has its own 50% roll and length check.
    /// </summary>
    void BathroomSame()
    {
        randomBathroomWall = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired.Length);

        if (VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired[randomBathroomWall] <= VisitorLevelManager.currentLevel)
        {
            VisitorBathroomWall.random = randomBathroomWall;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorBathroomWall.random = randomBathroomWall;
        }

        if (Random.Range(0, 2) == 1)
        {
            // Reuses the wall index only if the ground list has an entry at that index; otherwise
            // a fresh draw is made.
            if (VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length > randomBathroomWall)
            {
                randomBathroomGround = randomBathroomWall;
            }

            else
            {
                randomBathroomGround = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length);
            }
        }
        else
        {
            randomBathroomGround = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired[randomBathroomGround] <= VisitorLevelManager.currentLevel)
        {
            VisitorBathroomGround.random = randomBathroomGround;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorBathroomGround.random = randomBathroomGround;
        }

        if (Random.Range(0, 2) == 1)
        {
            if (VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length > randomBathroomWall)
            {
                randomBathroomCarpet = randomBathroomWall;
            }

            else
            {
                randomBathroomCarpet = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length);
            }
        }
        else
        {
            randomBathroomCarpet = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired[randomBathroomCarpet] <= VisitorLevelManager.currentLevel)
        {
            VisitorBathroomCarpet.random = randomBathroomCarpet;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorBathroomCarpet.random = randomBathroomCarpet;
        }

        if (Random.Range(0, 2) == 1)
        {
            if (VisitorCharacterManager.characterManager.custom.bathroomMirror.levelRequired.Length > randomBathroomWall)
            {
                randomBathroomMirror = randomBathroomWall;
            }

            else
            {
                randomBathroomMirror = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomMirror.levelRequired.Length);
            }
        }
        else
        {
            randomBathroomMirror = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomMirror.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.bathroomMirror.levelRequired[randomBathroomMirror] <= VisitorLevelManager.currentLevel)
        {
            VisitorBathroomMirror.random = randomBathroomMirror;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorBathroomMirror.random = randomBathroomMirror;
        }

        // The towel is the last matched bathroom item.
        if (Random.Range(0, 2) == 1)
        {
            if (VisitorCharacterManager.characterManager.custom.bathroomTowel.levelRequired.Length > randomBathroomWall)
            {
                randomBathroomTowel = randomBathroomWall;
            }

            else
            {
                randomBathroomTowel = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomTowel.levelRequired.Length);
            }
        }
        else
        {
            randomBathroomTowel = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomTowel.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.bathroomTowel.levelRequired[randomBathroomTowel] <= VisitorLevelManager.currentLevel)
        {
            VisitorBathroomTowel.random = randomBathroomTowel;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorBathroomTowel.random = randomBathroomTowel;
        }
    }

    /// <summary>
    /// Draws all five bathroom items independently, each gated by level with the 1 in 10 override.
    /// </summary>
    void BathroomRandom()
    {
        // WALL
        {
            randomBathroomWall = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired[randomBathroomWall] <= VisitorLevelManager.currentLevel)
            {
                VisitorBathroomWall.random = randomBathroomWall;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorBathroomWall.random = randomBathroomWall;
            }
        }

        // GROUND
        {
            randomBathroomGround = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired[randomBathroomGround] <= VisitorLevelManager.currentLevel)
            {
                VisitorBathroomGround.random = randomBathroomGround;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorBathroomGround.random = randomBathroomGround;
            }
        }

        // CARPET
        {
            randomBathroomCarpet = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired[randomBathroomCarpet] <= VisitorLevelManager.currentLevel)
            {
                VisitorBathroomCarpet.random = randomBathroomCarpet;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorBathroomCarpet.random = randomBathroomCarpet;
            }
        }

        // MIRROR
        {
            randomBathroomMirror = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomMirror.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.bathroomMirror.levelRequired[randomBathroomMirror] <= VisitorLevelManager.currentLevel)
            {
                VisitorBathroomMirror.random = randomBathroomMirror;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorBathroomMirror.random = randomBathroomMirror;
            }
        }

        // TOWEL
        {
            randomBathroomTowel = Random.Range(1, VisitorCharacterManager.characterManager.custom.bathroomTowel.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.bathroomTowel.levelRequired[randomBathroomTowel] <= VisitorLevelManager.currentLevel)
            {
                VisitorBathroomTowel.random = randomBathroomTowel;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorBathroomTowel.random = randomBathroomTowel;
            }
        }
    }

    /// <summary>
    /// Uses the same matching scheme, with the kitchen wall as anchor for fridge, window and table,
    /// in that order.
    /// </summary>
    void KitchenSame()
    {
        randomKitchenWall = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired.Length);

        if (VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired[randomKitchenWall] <= VisitorLevelManager.currentLevel)
        {
            VisitorKitchenWall.random = randomKitchenWall;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorKitchenWall.random = randomKitchenWall;
        }

        if (Random.Range(0, 2) == 1)
        {
            // The fridge reuses the wall index only when its list is longer than that index.
            if (VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length > randomKitchenWall)
            {
                randomKitchenFridge = randomKitchenWall;
            }
            else
            {
                randomKitchenFridge = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length);
            }
        }
        else
        {
            randomKitchenFridge = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired[randomKitchenFridge] <= VisitorLevelManager.currentLevel)
        {
            VisitorKitchenFridge.random = randomKitchenFridge;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorKitchenFridge.random = randomKitchenFridge;
        }

        if (Random.Range(0, 2) == 1)
        {
            // The window follows the same length check and 50% roll as the fridge.
            if (VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length > randomKitchenWall)
            {
                randomKitchenWindow = randomKitchenWall;
            }

            else
            {
                randomKitchenWindow = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length);
            }
        }
        else
        {
            randomKitchenWindow = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired[randomKitchenWindow] <= VisitorLevelManager.currentLevel)
        {
            VisitorKitchenWindow.random = randomKitchenWindow;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorKitchenWindow.random = randomKitchenWindow;
            VisitorKitchenWindow.random = randomKitchenWindow;
        }

        if (Random.Range(0, 2) == 1)
        {
            // The table is the last matched kitchen item. A failed length check falls back to a
            // draw from 1.
            if (VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length > randomKitchenWall)
            {
                randomKitchenTable = randomKitchenWall;
            }

            else
            {
                randomKitchenTable = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length);
            }
        }

        else
        {
            randomKitchenTable = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length);
        }

        if (VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired[randomKitchenTable] <= VisitorLevelManager.currentLevel)
        {
            VisitorKitchenTable.random = randomKitchenTable;
        }

        else if (Random.Range(0, 10) == 1)
        {
            VisitorKitchenTable.random = randomKitchenTable;
        }
    }

    /// <summary>
    /// Draws wall, fridge, window and table independently, each through the level gate with the 1
    /// in 10 override.
    /// </summary>
    void KitchenRandom()
    {
        // WALL
        {
            randomKitchenWall = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired[randomKitchenWall] <= VisitorLevelManager.currentLevel)
            {
                VisitorKitchenWall.random = randomKitchenWall;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorKitchenWall.random = randomKitchenWall;
            }
        }

        // FRIDGE
        {
            randomKitchenFridge = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired[randomKitchenFridge] <= VisitorLevelManager.currentLevel)
            {
                VisitorKitchenFridge.random = randomKitchenFridge;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorKitchenFridge.random = randomKitchenFridge;
            }
        }

        // WINDOW
        {
            randomKitchenWindow = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired[randomKitchenWindow] <= VisitorLevelManager.currentLevel)
            {
                VisitorKitchenWindow.random = randomKitchenWindow;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorKitchenWindow.random = randomKitchenWindow;
            }
        }

        // TABLE
        {
            randomKitchenTable = Random.Range(1, VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length);

            if (VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired[randomKitchenTable] <= VisitorLevelManager.currentLevel)
            {
                VisitorKitchenTable.random = randomKitchenTable;
            }

            else if (Random.Range(0, 10) == 1)
            {
                VisitorKitchenTable.random = randomKitchenTable;
            }
        }
    }

    /// <summary>
    /// Draws one index in the living-sky range and writes it to all 19 item statics across the four
    /// rooms: 4 kitchen, 5 bathroom, 5 living and 5 room.
    /// </summary>
    void AllSame()
    {
        // Among the decoration instance fields, only randomLivingSky is updated here. The other
        // anchors and item fields keep their earlier values.
        randomLivingSky = Random.Range(1, VisitorCharacterManager.characterManager.custom.livingSky.levelRequired.Length);

        // No level gate and no length check against the other lists here; each assignment takes
        // the index exactly as drawn.
        VisitorKitchenWall.random = randomLivingSky;
        VisitorKitchenFridge.random = randomLivingSky;
        VisitorKitchenTable.random = randomLivingSky;
        VisitorKitchenWindow.random = randomLivingSky;

        VisitorBathroomWall.random = randomLivingSky;
        VisitorBathroomTowel.random = randomLivingSky;
        VisitorBathroomMirror.random = randomLivingSky;
        VisitorBathroomGround.random = randomLivingSky;
        VisitorBathroomCarpet.random = randomLivingSky;

        VisitorLivingSky.random = randomLivingSky;
        VisitorLivingGround.random = randomLivingSky;
        VisitorLivingCarpet.random = randomLivingSky;
        VisitorLivingLeft.random = randomLivingSky;
        VisitorLivingRight.random = randomLivingSky;

        VisitorRoomBed.random = randomLivingSky;
        VisitorRoomLamp.random = randomLivingSky;
        VisitorRoomPillow.random = randomLivingSky;
        VisitorRoomShelf.random = randomLivingSky;
        VisitorRoomWall.random = randomLivingSky;
    }
    /// <summary>
    /// Public exit. It resets the shared static state, drops the atlas reference, frees unused
    /// assets and loads the _Main scene, in that order.
    /// </summary>
    public void Quit()
    {
        // Static fields outlive the scene, so these four created flags are cleared here. Left set,
        // they would still be true on the next visit.
        VisitorCustom.isVisitorBathroomCreated = false;
        VisitorCustom.isVisitorKitchenCreated = false;
        VisitorCustom.isVisitorLivingCreated = false;
        VisitorCustom.isVisitorRoomCreated = false;
        // The sleep animation's flag is static too: cleared, or the next pet would start asleep.
        VisitorAnimationManager.isSleeping = false;

        // Cleared before UnloadUnusedAssets, so this component no longer holds the atlas when the
        // unused assets are unloaded.
        visitorAtlas = null;

        // Runs before the scene load is requested, while the current scene is still loaded.
        Resources.UnloadUnusedAssets();

        // The string overload loads _Main in single mode, which replaces the current scene and
        // destroys this object with it.
        SceneManager.LoadScene("_Main");
    }
    #endregion
}
