/*
 * Writes a full set of starting values into Unity's PlayerPrefs store when it finds the
 * FirstLaunch flag missing or zero, and does nothing more on later runs. A single MonoBehaviour
 * does all the work in Awake, so the seeding happens as soon as the object carrying it is loaded.
 * The defaults cover settings flags, countdown lengths, per-game scores, currency, character
 * stats, item counts, sticker albums, and per-room and per-character customisation and
 * notification flags. Other scripts share this data only through these PlayerPrefs keys, so each
 * key name and value type here must match what those scripts read.
 */
using System;
using UnityEngine;

/// <summary>
/// Has no fields and no state of its own; its only effect is the writes made in Awake, and it takes
/// effect only when it sits on a GameObject in a scene that actually loads. A second instance, or a
/// reload of the scene, only repeats the guard read once the flag has been set, because the block
/// below is skipped.
/// </summary>
public class PlayerPrefsInit : MonoBehaviour {
    

	/// <summary>
	/// Unity calls Awake once per component instance when its object is loaded, before that
	/// object's Start. Across different objects the order of Awake calls is not fixed unless a
	/// script execution order is set. On the very first launch, a script that reads these keys from
	/// its own Awake can therefore run before this one and see unset keys. Reading from Start or
	/// later avoids that ordering problem.
	/// </summary>
	void Awake () {

		// PlayerPrefs.GetInt returns 0 for a key that has never been written, so this test is true
		// on a fresh install and false once the block has stored FirstLaunch as 1. On a first run
		// there is no key, GetInt gives 0 and the block runs. On a second run GetInt gives 1 and
		// Awake ends at once. If the key is ever deleted or set back to 0, the next Awake rewrites
		// every key listed here and replaces whatever values they held.
		if (PlayerPrefs.GetInt ("FirstLaunch") == 0) {
            // PlayerPrefs has no boolean setter, so yes/no flags in this block are stored as ints,
            // with 0 and 1 as the only values written. Before the block has run, a GetInt on any
            // of these keys returns the library default of 0. That default matches the starting
            // value of IsCoppa and IsPromo but not that of Policy, which starts at 1.
            PlayerPrefs.SetInt("IsCoppa", 0);
			PlayerPrefs.SetInt("Policy", 1);
            PlayerPrefs.SetInt("IsPromo", 0);
			// The guard key is written partway through the block rather than at the end. The
			// writes after it still run in the same call, so all that matters for the next launch
			// is that this value is nonzero when the next Awake reads it.
			PlayerPrefs.SetInt("FirstLaunch",1);
			PlayerPrefs.SetInt("Tuto",1);
			PlayerPrefs.SetInt("Rate",1);
			PlayerPrefs.SetInt("IsConnected",0);

            // The countdown lengths are stored with SetInt, so each has to be a whole number. A
            // length given in fractional hours must be turned into a whole count of the unit
            // before it is written, as the half-hour case shows. The largest one here, 86400, is
            // far inside the int range.
            PlayerPrefs.SetInt("Special_Offer_Timer", 1800); // 30 minutes (60*60*0,5)
            PlayerPrefs.SetInt("Travel_Timer", 18000); // 5 heures (60*60*5)
            PlayerPrefs.SetInt("Wheel_Timer", 86400); // 24 heures (60*60*24)

            // Three like counters start at zero together. Nothing in this block links them beyond
            // the shared Travel_Like_ prefix, so any relation between them lives in the code that
            // updates them.
            PlayerPrefs.SetInt("Travel_Like_Bonus", 0);
            PlayerPrefs.SetInt("Travel_Like_Get", 0);
            PlayerPrefs.SetInt("Travel_Like_Give", 0);

            // The challenge countdown is seeded like the other timers, and Challenge_Index and
            // Challenge_Done both begin at 0. The per-game Challenge keys further down are
            // separate entries that also start at 0.
            PlayerPrefs.SetInt("Challenge_Timer", 36000); // 10 heures (60*60*10)
            PlayerPrefs.SetInt("Challenge_Index", 0);
            PlayerPrefs.SetInt("Challenge_Done", 0);
            // Ten games each get three int keys named Game_<Name>_BestScore, Game_<Name>_Score and
            // Game_<Name>_Challenge, all starting at 0. The names are Math, Candy, Stacker, Orbit,
            // Rocket, Runner, Ninja, Jump, Memo and Smash. Because every one of these keys starts
            // at 0, the same value GetInt returns for a missing key, a game whose keys are left
            // out here would still read 0 on a fresh install.
            PlayerPrefs.SetInt("Game_Math_BestScore", 0);
            PlayerPrefs.SetInt("Game_Candy_BestScore", 0);
            PlayerPrefs.SetInt("Game_Stacker_BestScore", 0);
            PlayerPrefs.SetInt("Game_Orbit_BestScore", 0);
            PlayerPrefs.SetInt("Game_Rocket_BestScore", 0);
            PlayerPrefs.SetInt("Game_Runner_BestScore", 0);
            PlayerPrefs.SetInt("Game_Ninja_BestScore", 0);
            PlayerPrefs.SetInt("Game_Jump_BestScore", 0);
            PlayerPrefs.SetInt("Game_Memo_BestScore", 0);
            PlayerPrefs.SetInt("Game_Smash_BestScore", 0);

            // The current-score keys list the same ten games in a different order from the
            // best-score keys. Write order has no effect on PlayerPrefs, so only the set of names
            // has to stay in step across the three groups.
            PlayerPrefs.SetInt("Game_Math_Score", 0);
            PlayerPrefs.SetInt("Game_Candy_Score", 0);
            PlayerPrefs.SetInt("Game_Stacker_Score", 0);
            PlayerPrefs.SetInt("Game_Orbit_Score", 0);
            PlayerPrefs.SetInt("Game_Jump_Score", 0);
            PlayerPrefs.SetInt("Game_Runner_Score", 0);
            PlayerPrefs.SetInt("Game_Ninja_Score", 0);
            PlayerPrefs.SetInt("Game_Rocket_Score", 0);
            PlayerPrefs.SetInt("Game_Memo_Score",0);
            PlayerPrefs.SetInt("Game_Smash_Score", 0);

            // Per-game challenge entries, one for each of the same ten names, each seeded to 0.
            PlayerPrefs.SetInt("Game_Math_Challenge", 0);
            PlayerPrefs.SetInt("Game_Candy_Challenge", 0);
            PlayerPrefs.SetInt("Game_Stacker_Challenge", 0);
            PlayerPrefs.SetInt("Game_Orbit_Challenge", 0);
            PlayerPrefs.SetInt("Game_Jump_Challenge", 0);
            PlayerPrefs.SetInt("Game_Runner_Challenge", 0);
            PlayerPrefs.SetInt("Game_Ninja_Challenge", 0);
            PlayerPrefs.SetInt("Game_Rocket_Challenge", 0);
            PlayerPrefs.SetInt("Game_Memo_Challenge", 0);
            PlayerPrefs.SetInt("Game_Smash_Challenge", 0);

            // Settings flags: Mute starts at 0 and Notifications at 1. These are plain ints, so
            // readers compare them against 0 or 1 rather than reading a bool.
            PlayerPrefs.SetInt("Mute", 0);
            PlayerPrefs.SetInt("Notifications", 1);
            PlayerPrefs.SetInt("Long_Time_Connection_Bonus", 0);
            // Special_Offer and Offer_Was_Shown both begin at 0 and are separate keys from the
            // Special_Offer_Timer countdown seeded above. The two Facebook flags and Game_CoinX2
            // likewise start at 0.
            PlayerPrefs.SetInt("Special_Offer", 0);
            PlayerPrefs.SetInt("Offer_Was_Shown", 0);
            PlayerPrefs.SetInt("Facebook_Share", 0);
            PlayerPrefs.SetInt("Facebook_Like", 0);
            PlayerPrefs.SetInt("Game_CoinX2", 0);

            // Ads starts at 1 and Bonus at 0. Both are ints, like the other flags in this block.
            PlayerPrefs.SetInt("Ads", 1);
            PlayerPrefs.SetInt("Bonus", 0);
            PlayerPrefs.SetInt("Today", DateTime.Today.Day);
            // Starting balance of 200 Coins and 5 Diamonds, both ints. GetInt would return 0 for
            // these keys if they were missing, so these two writes are what give a new player a
            // nonzero balance.
            PlayerPrefs.SetInt("Coins", 200);
            PlayerPrefs.SetInt("Diamonds", 5);

            //// Character
            PlayerPrefs.SetFloat("Character_TimeDiff", 0); // temps passé hors jeu par le joueur
            // Both time values here use SetFloat, so readers must fetch them with GetFloat to get
            // these values back. The line after them stores DateTime.Now.ToBinary() as a string
            // because PlayerPrefs has no setter for a long. Turning that string back into a
            // DateTime takes long.Parse followed by DateTime.FromBinary.
            PlayerPrefs.SetFloat("TimeCumul", 0); // temps passé par le joueur

            // date & temps cumulé
            PlayerPrefs.SetString("sysString", DateTime.Now.ToBinary().ToString());
            PlayerPrefs.SetInt("Today", 0);
            // Wheel and travel counters begin at 0. They are independent of the Wheel_Timer and
            // Travel_Timer lengths set earlier.
            PlayerPrefs.SetInt("WheelCount", 0);
            PlayerPrefs.SetInt("TravelCount", 0);

            // BarLevel is seeded at 99 and Level at 1, both as ints, along with the diamonds bonus
            // at 0. Level_Boost is a float, so it must be read with GetFloat even though its
            // neighbours are read with GetInt.
            PlayerPrefs.SetInt("BarLevel", 99);
            PlayerPrefs.SetInt("Level", 1);
            PlayerPrefs.SetInt("Level_Diamonds_Bonus", 0);
            PlayerPrefs.SetFloat("Level_Boost", 0);

            // Fifteen int counters whose key names are in lower camel case all start at 0. These
            // names do not follow the Prefix_Name style used by the rest of the block, so a reader
            // must use exactly this spelling to reach them.
            PlayerPrefs.SetInt("fashion", 0);
            PlayerPrefs.SetInt("homeDesigner", 0);
            PlayerPrefs.SetInt("feeder", 0);
            PlayerPrefs.SetInt("washPanda", 0);
            PlayerPrefs.SetInt("sleeper", 0);
            PlayerPrefs.SetInt("gamer", 0);
            PlayerPrefs.SetInt("traveler", 0);
            PlayerPrefs.SetInt("challenger", 0);
            PlayerPrefs.SetInt("diamondsCollector", 0);
            PlayerPrefs.SetInt("coinsCollector", 0);
            PlayerPrefs.SetInt("photographer", 0);
            PlayerPrefs.SetInt("like", 0);
            PlayerPrefs.SetInt("wheelOfFortune", 0);
            PlayerPrefs.SetInt("teethWash", 0);
            PlayerPrefs.SetInt("buyer", 0);

            PlayerPrefs.SetString("UserName", string.Empty);

            // Character_Grow is an int starting at 1, while the four bars are floats. BarJoy
            // starts at 1, and BarFood, BarEnergy and BarLife start at 0.8f. Because SetInt and
            // SetFloat are mixed in one group, each key's reader must use the matching getter.
            PlayerPrefs.SetInt("Character_Grow",1);
            PlayerPrefs.SetFloat ("Character_BarJoy",1);
            PlayerPrefs.SetFloat ("Character_BarFood",0.8f);
            PlayerPrefs.SetFloat ("Character_BarEnergy",0.8f);
			PlayerPrefs.SetFloat ("Character_BarLife",0.8f);
			// The two Diff floats start at 0. That is the same value GetFloat returns by default
			// for a float key that was never written.
			PlayerPrefs.SetFloat ("Character_EnergyDiff",0);
			PlayerPrefs.SetFloat ("Character_JoyDiff",0);
            // Both character state flags, sleeping and playing, start at 0.
            PlayerPrefs.SetInt("Character_IsSleeping",0);
            PlayerPrefs.SetInt("Character_IsPlaying",0);

            // Three dirt timers start at 0 as floats. NoFood is an int flag and is the one nonzero
            // value in this group, starting at 1.
            PlayerPrefs.SetFloat("Dirt_Time", 0);
            PlayerPrefs.SetFloat("TeethWashDirt_Time", 0);
            PlayerPrefs.SetFloat("TeethBrushDirt_Time", 0);
            PlayerPrefs.SetInt("NoFood", 1);

            // menu content
            PlayerPrefs.SetInt("Achievement_Notifs", 0);

            // Seven market notification counters, numbered 1 to 7 with no Market0 key. An index
            // counted from zero needs one added to it before it is used to build one of these key
            // names.
            PlayerPrefs.SetInt("Market1_Notifs", 0);
            PlayerPrefs.SetInt("Market2_Notifs", 0);
            PlayerPrefs.SetInt("Market3_Notifs", 0);
            PlayerPrefs.SetInt("Market4_Notifs", 0);
            PlayerPrefs.SetInt("Market5_Notifs", 0);
            PlayerPrefs.SetInt("Market6_Notifs", 0);
            PlayerPrefs.SetInt("Market7_Notifs", 0);

            // Three potion counts start at 0 as ints.
            PlayerPrefs.SetInt("PotionEnergy", 0);
            PlayerPrefs.SetInt("PotionFood", 0);
            PlayerPrefs.SetInt("PotionAll", 0);

            // From here to the end of the food lists, every item key is a bare item name seeded to
            // 0. The items come in groups of 6, 12, 6, 6, 5 and 7 keys, 42 in all. The names are
            // used as keys with no prefix, so they share one namespace with every other key in the
            // store. A new item name must therefore not match any existing key.
            PlayerPrefs.SetInt("Artichaut", 0);
            PlayerPrefs.SetInt("Oignon", 0);
            PlayerPrefs.SetInt("Tomate", 0);
            PlayerPrefs.SetInt("Citrouille", 0);
            PlayerPrefs.SetInt("TarteDeCarotte", 0);
            PlayerPrefs.SetInt("Salade", 0);

            // Second item group: twelve keys, each starting at 0.
            PlayerPrefs.SetInt("ChewingGum", 0);
            PlayerPrefs.SetInt("Bonbon", 0);
            PlayerPrefs.SetInt("Ourson", 0);
            PlayerPrefs.SetInt("Caramel", 0);
            PlayerPrefs.SetInt("Baton", 0);
            PlayerPrefs.SetInt("Sucette", 0);
            PlayerPrefs.SetInt("Macaron", 0);
            PlayerPrefs.SetInt("Muffin", 0);
            PlayerPrefs.SetInt("Eclair", 0);
            PlayerPrefs.SetInt("Tarte", 0);
            PlayerPrefs.SetInt("Gateau", 0);
            PlayerPrefs.SetInt("Pancake", 0);
            
            // Third item group: six keys at 0.
            PlayerPrefs.SetInt("JusDeFruit", 0);
            PlayerPrefs.SetInt("Cocktail", 0);
            PlayerPrefs.SetInt("Chocolat", 0);
            PlayerPrefs.SetInt("Gelee", 0);
            PlayerPrefs.SetInt("SmoothieFraise", 0);
            PlayerPrefs.SetInt("Lait", 0);
            
            // Fourth item group: six keys at 0.
            PlayerPrefs.SetInt("Fraise", 0);
            PlayerPrefs.SetInt("Banane", 0);
            PlayerPrefs.SetInt("Coco", 0);
            PlayerPrefs.SetInt("Melon", 0);
            PlayerPrefs.SetInt("CorbeilleDeFruit", 0);
            PlayerPrefs.SetInt("BrochetteDeFruit", 0);
            
            // Fifth item group: five keys at 0.
            PlayerPrefs.SetInt("Nugget", 0);
            PlayerPrefs.SetInt("Frite", 0);
            PlayerPrefs.SetInt("HotDog", 0);
            PlayerPrefs.SetInt("Wrap", 0);
            PlayerPrefs.SetInt("Burger", 0);
            
            // Last item group: seven keys at 0, which closes the item counts.
            PlayerPrefs.SetInt("Pizza", 0);
            PlayerPrefs.SetInt("Chips", 0);
            PlayerPrefs.SetInt("Sushi", 0);
            PlayerPrefs.SetInt("Tacos", 0);
            PlayerPrefs.SetInt("Saucisse", 0);
            PlayerPrefs.SetInt("Bagel", 0);
            PlayerPrefs.SetInt("CroqueMadame", 0);
            
            // stickers
            PlayerPrefs.SetInt("Stickers_Progress", 0);
            // Sticker progress and won counts both start at 0. They are separate from the
            // per-album keys below.
            PlayerPrefs.SetInt("Stickers_Won", 0);

            // Each album N gets an AlbumN_Bonus key plus stickers AlbumN_Sticker0 up to one less
            // than its size, all at 0. Albums are numbered from 1 to 17, while stickers inside an
            // album are numbered from 0. Sizes differ per album: album 1 has 4 stickers (Sticker0
            // to Sticker3) and album 2 has 5. Code that loops over an album's stickers therefore
            // cannot use one shared count.
            PlayerPrefs.SetInt("Album1_Bonus", 0);
            PlayerPrefs.SetInt("Album1_Sticker0", 0);
            PlayerPrefs.SetInt("Album1_Sticker1", 0);
            PlayerPrefs.SetInt("Album1_Sticker2", 0);
            PlayerPrefs.SetInt("Album1_Sticker3", 0);
            PlayerPrefs.SetInt("Album2_Bonus", 0);
            PlayerPrefs.SetInt("Album2_Sticker0", 0);
            PlayerPrefs.SetInt("Album2_Sticker1", 0);
            PlayerPrefs.SetInt("Album2_Sticker2", 0);
            PlayerPrefs.SetInt("Album2_Sticker3", 0);
            PlayerPrefs.SetInt("Album2_Sticker4", 0);
            PlayerPrefs.SetInt("Album3_Bonus", 0);
            PlayerPrefs.SetInt("Album3_Sticker0", 0);
            PlayerPrefs.SetInt("Album3_Sticker1", 0);
            PlayerPrefs.SetInt("Album3_Sticker2", 0);
            PlayerPrefs.SetInt("Album3_Sticker3", 0);
            PlayerPrefs.SetInt("Album4_Bonus", 0);
            PlayerPrefs.SetInt("Album4_Sticker0", 0);
            PlayerPrefs.SetInt("Album4_Sticker1", 0);
            PlayerPrefs.SetInt("Album4_Sticker2", 0);
            PlayerPrefs.SetInt("Album4_Sticker3", 0);
            PlayerPrefs.SetInt("Album4_Sticker4", 0);
            PlayerPrefs.SetInt("Album5_Bonus", 0);
            PlayerPrefs.SetInt("Album5_Sticker0", 0);
            PlayerPrefs.SetInt("Album5_Sticker1", 0);
            PlayerPrefs.SetInt("Album5_Sticker2", 0);
            PlayerPrefs.SetInt("Album5_Sticker3", 0);
            PlayerPrefs.SetInt("Album5_Sticker4", 0);
            PlayerPrefs.SetInt("Album6_Bonus", 0);
            PlayerPrefs.SetInt("Album6_Sticker0", 0);
            PlayerPrefs.SetInt("Album6_Sticker1", 0);
            PlayerPrefs.SetInt("Album6_Sticker2", 0);
            // Albums 6 and 7 hold three stickers each. Only album 13 is smaller.
            PlayerPrefs.SetInt("Album7_Bonus", 0);
            PlayerPrefs.SetInt("Album7_Sticker0", 0);
            PlayerPrefs.SetInt("Album7_Sticker1", 0);
            PlayerPrefs.SetInt("Album7_Sticker2", 0);
            PlayerPrefs.SetInt("Album8_Bonus", 0);
            PlayerPrefs.SetInt("Album8_Sticker0", 0);
            PlayerPrefs.SetInt("Album8_Sticker1", 0);
            PlayerPrefs.SetInt("Album8_Sticker2", 0);
            PlayerPrefs.SetInt("Album8_Sticker3", 0);
            PlayerPrefs.SetInt("Album8_Sticker4", 0);
            PlayerPrefs.SetInt("Album9_Bonus", 0);
            PlayerPrefs.SetInt("Album9_Sticker0", 0);
            PlayerPrefs.SetInt("Album9_Sticker1", 0);
            PlayerPrefs.SetInt("Album9_Sticker2", 0);
            PlayerPrefs.SetInt("Album9_Sticker3", 0);
            PlayerPrefs.SetInt("Album9_Sticker4", 0);
            // Album 10 is the largest, with seven stickers numbered Sticker0 to Sticker6.
            PlayerPrefs.SetInt("Album10_Bonus", 0);
            PlayerPrefs.SetInt("Album10_Sticker0", 0);
            PlayerPrefs.SetInt("Album10_Sticker1", 0);
            PlayerPrefs.SetInt("Album10_Sticker2", 0);
            PlayerPrefs.SetInt("Album10_Sticker3", 0);
            PlayerPrefs.SetInt("Album10_Sticker4", 0);
            PlayerPrefs.SetInt("Album10_Sticker5", 0);
            PlayerPrefs.SetInt("Album10_Sticker6", 0);
            PlayerPrefs.SetInt("Album11_Bonus", 0);
            PlayerPrefs.SetInt("Album11_Sticker0", 0);
            PlayerPrefs.SetInt("Album11_Sticker1", 0);
            PlayerPrefs.SetInt("Album11_Sticker2", 0);
            PlayerPrefs.SetInt("Album11_Sticker3", 0);
            PlayerPrefs.SetInt("Album11_Sticker4", 0);
            PlayerPrefs.SetInt("Album12_Bonus", 0);
            PlayerPrefs.SetInt("Album12_Sticker0", 0);
            PlayerPrefs.SetInt("Album12_Sticker1", 0);
            PlayerPrefs.SetInt("Album12_Sticker2", 0);
            PlayerPrefs.SetInt("Album12_Sticker3", 0);
            PlayerPrefs.SetInt("Album12_Sticker4", 0);
            // Album 13 has only two stickers. Across all 17 albums, the block seeds 79 sticker
            // keys and 17 bonus keys.
            PlayerPrefs.SetInt("Album13_Bonus", 0);
            PlayerPrefs.SetInt("Album13_Sticker0", 0);
            PlayerPrefs.SetInt("Album13_Sticker1", 0);
            PlayerPrefs.SetInt("Album14_Bonus", 0);
            PlayerPrefs.SetInt("Album14_Sticker0", 0);
            PlayerPrefs.SetInt("Album14_Sticker1", 0);
            PlayerPrefs.SetInt("Album14_Sticker2", 0);
            PlayerPrefs.SetInt("Album14_Sticker3", 0);
            PlayerPrefs.SetInt("Album15_Bonus", 0);
            PlayerPrefs.SetInt("Album15_Sticker0", 0);
            PlayerPrefs.SetInt("Album15_Sticker1", 0);
            PlayerPrefs.SetInt("Album15_Sticker2", 0);
            PlayerPrefs.SetInt("Album15_Sticker3", 0);
            PlayerPrefs.SetInt("Album15_Sticker4", 0);
            PlayerPrefs.SetInt("Album15_Sticker5", 0);
            PlayerPrefs.SetInt("Album16_Bonus", 0);
            PlayerPrefs.SetInt("Album16_Sticker0", 0);
            PlayerPrefs.SetInt("Album16_Sticker1", 0);
            PlayerPrefs.SetInt("Album16_Sticker2", 0);
            PlayerPrefs.SetInt("Album16_Sticker3", 0);
            PlayerPrefs.SetInt("Album16_Sticker4", 0);
            PlayerPrefs.SetInt("Album16_Sticker5", 0);
            PlayerPrefs.SetInt("Album17_Bonus", 0);
            PlayerPrefs.SetInt("Album17_Sticker0", 0);
            PlayerPrefs.SetInt("Album17_Sticker1", 0);
            PlayerPrefs.SetInt("Album17_Sticker2", 0);
            PlayerPrefs.SetInt("Album17_Sticker3", 0);
            PlayerPrefs.SetInt("Album17_Sticker4", 0);

            // bathroom
            PlayerPrefs.SetInt("Bathroom_Custom_WallInit", 1);
            // Each customisable slot follows one pattern: a <Slot>Init key holding a number, a run
            // of numbered <Slot>N keys holding 0 or 1, and a matching Notifs run. For every slot
            // in this block, the Init value equals the number of the one entry set to 1. Here
            // WallInit is 1 and Wall1 is the only Wall entry at 1. Keep the two in step when
            // changing either. Bathroom walls run from 1 to 22.
            PlayerPrefs.SetInt("Bathroom_Custom_Wall1", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall2", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall3", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall4", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall5", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall6", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall7", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall8", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall9", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall10", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall11", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall12", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall13", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall14", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall15", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall16", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall17", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall18", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall19", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall20", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall21", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Wall22", 0);

            // A slot's Notifs run starts at index 0, one lower than its Custom run. Walls
            // therefore have 23 Notifs keys (0 to 22) against 22 numbered Custom keys. For walls,
            // indices 0 to 3 and 13 to 22 start at 1, and 4 to 12 start at 0.
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall0", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall1", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall2", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall3", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall4", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall5", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall6", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall7", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall8", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall9", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall10", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall11", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall12", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall13", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall14", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall15", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall16", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall17", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall18", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall19", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall20", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall21", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Wall22", 1);

            // The ground slot, like the other bathroom slots after the wall, has 12 numbered
            // Custom keys (1 to 12), with Init at 1 and only entry 1 set to 1.
            PlayerPrefs.SetInt("Bathroom_Custom_GroundInit", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground1", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground2", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground3", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground4", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground5", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground6", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground7", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground8", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground9", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground10", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground11", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Ground12", 0);

            // For slots with 12 options, Notifs keys run from 0 to 12. The first four (0 to 3)
            // start at 1 and the remaining nine start at 0. This split repeats for each such slot
            // in every room.
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground0", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground1", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground2", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground3", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground4", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground5", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground6", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground7", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground8", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground9", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground10", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground11", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Ground12", 0);

            // Carpet follows the 12-option pattern: Init 1 and Carpet1 at 1.
            PlayerPrefs.SetInt("Bathroom_Custom_CarpetInit", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet1", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet2", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet3", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet4", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet5", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet6", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet7", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet8", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet9", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet10", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet11", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Carpet12", 0);

            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet0", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet1", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet2", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet3", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet4", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet5", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet6", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet7", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet8", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet9", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet10", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet11", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Carpet12", 0);

            // Mirror follows the same 12-option pattern.
            PlayerPrefs.SetInt("Bathroom_Custom_MirrorInit", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror1", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror2", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror3", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror4", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror5", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror6", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror7", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror8", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror9", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror10", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror11", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Mirror12", 0);

            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror0", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror1", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror2", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror3", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror4", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror5", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror6", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror7", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror8", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror9", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror10", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror11", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Mirror12", 0);

            // Towel is the last bathroom slot and follows the same 12-option pattern.
            PlayerPrefs.SetInt("Bathroom_Custom_TowelInit", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel1", 1);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel2", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel3", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel4", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel5", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel6", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel7", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel8", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel9", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel10", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel11", 0);
            PlayerPrefs.SetInt("Bathroom_Custom_Towel12", 0);

            PlayerPrefs.SetInt("Bathroom_Notifs_Towel0", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel1", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel2", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel3", 1);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel4", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel5", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel6", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel7", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel8", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel9", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel10", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel11", 0);
            PlayerPrefs.SetInt("Bathroom_Notifs_Towel12", 0);

            // kitchen
            PlayerPrefs.SetInt("Kitchen_Custom_WallInit", 1);
            // Kitchen keys repeat the bathroom layout under a Kitchen_ prefix: a 22-option wall
            // and three 12-option slots (Fridge, Table and Window). The room name is part of every
            // key, so a script for one room touches only its own keys even when slot names repeat,
            // as Ground and Carpet do between the bathroom and the living area.
            PlayerPrefs.SetInt("Kitchen_Custom_Wall1", 1);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall2", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall3", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall4", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall5", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall6", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall7", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall8", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall9", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall10", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall11", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall12", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall13", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall14", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall15", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall16", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall17", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall18", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall19", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall20", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall21", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Wall22", 0);

            // Kitchen wall notifications use the same split as the bathroom walls: 0 to 3 and 13
            // to 22 at 1, and 4 to 12 at 0.
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall0", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall1", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall2", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall3", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall4", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall5", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall6", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall7", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall8", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall9", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall10", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall11", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall12", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall13", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall14", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall15", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall16", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall17", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall18", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall19", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall20", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall21", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Wall22", 1);

            // The fridge starts with Init 1 and entry 1 at 1, like every 12-option slot in the
            // rooms.
            PlayerPrefs.SetInt("Kitchen_Custom_FridgeInit", 1);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge1", 1);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge2", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge3", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge4", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge5", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge6", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge7", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge8", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge9", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge10", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge11", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Fridge12", 0);

            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge0", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge1", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge2", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge3", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge4", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge5", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge6", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge7", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge8", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge9", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge10", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge11", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Fridge12", 0);

            // Table follows the same 12-option pattern and notification split.
            PlayerPrefs.SetInt("Kitchen_Custom_TableInit", 1);
            PlayerPrefs.SetInt("Kitchen_Custom_Table1", 1);
            PlayerPrefs.SetInt("Kitchen_Custom_Table2", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table3", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table4", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table5", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table6", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table7", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table8", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table9", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table10", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table11", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Table12", 0);

            PlayerPrefs.SetInt("Kitchen_Notifs_Table0", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table1", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table2", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table3", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table4", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table5", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table6", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table7", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table8", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table9", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table10", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table11", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Table12", 0);

            // Window is the last kitchen slot and follows the same pattern.
            PlayerPrefs.SetInt("Kitchen_Custom_WindowInit", 1);
            PlayerPrefs.SetInt("Kitchen_Custom_Window1", 1);
            PlayerPrefs.SetInt("Kitchen_Custom_Window2", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window3", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window4", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window5", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window6", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window7", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window8", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window9", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window10", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window11", 0);
            PlayerPrefs.SetInt("Kitchen_Custom_Window12", 0);

            PlayerPrefs.SetInt("Kitchen_Notifs_Window0", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window1", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window2", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window3", 1);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window4", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window5", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window6", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window7", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window8", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window9", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window10", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window11", 0);
            PlayerPrefs.SetInt("Kitchen_Notifs_Window12", 0);

            // room
            PlayerPrefs.SetInt("Room_Custom_WallInit", 1);
            // The Room_ prefix covers a 22-option wall plus Shelf, Bed, Pillow and Lamp with 12
            // options each. All of them are seeded with the same Init-and-entry-1 pattern.
            PlayerPrefs.SetInt("Room_Custom_Wall1", 1);
            PlayerPrefs.SetInt("Room_Custom_Wall2", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall3", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall4", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall5", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall6", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall7", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall8", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall9", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall10", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall11", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall12", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall13", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall14", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall15", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall16", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall17", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall18", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall19", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall20", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall21", 0);
            PlayerPrefs.SetInt("Room_Custom_Wall22", 0);

            // Room wall notifications use the same split as the other two walls.
            PlayerPrefs.SetInt("Room_Notifs_Wall0", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall1", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall2", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall3", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall4", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall5", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall6", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall7", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall8", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall9", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall10", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall11", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall12", 0);
            PlayerPrefs.SetInt("Room_Notifs_Wall13", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall14", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall15", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall16", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall17", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall18", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall19", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall20", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall21", 1);
            PlayerPrefs.SetInt("Room_Notifs_Wall22", 1);

            PlayerPrefs.SetInt("Room_Custom_ShelfInit", 1);
            PlayerPrefs.SetInt("Room_Custom_Shelf1", 1);
            PlayerPrefs.SetInt("Room_Custom_Shelf2", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf3", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf4", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf5", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf6", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf7", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf8", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf9", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf10", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf11", 0);
            PlayerPrefs.SetInt("Room_Custom_Shelf12", 0);

            PlayerPrefs.SetInt("Room_Notifs_Shelf0", 1);
            PlayerPrefs.SetInt("Room_Notifs_Shelf1", 1);
            PlayerPrefs.SetInt("Room_Notifs_Shelf2", 1);
            PlayerPrefs.SetInt("Room_Notifs_Shelf3", 1);
            PlayerPrefs.SetInt("Room_Notifs_Shelf4", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf5", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf6", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf7", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf8", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf9", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf10", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf11", 0);
            PlayerPrefs.SetInt("Room_Notifs_Shelf12", 0);

            // Bed, Pillow and Lamp below each repeat the 12-option layout.
            PlayerPrefs.SetInt("Room_Custom_BedInit", 1);
            PlayerPrefs.SetInt("Room_Custom_Bed1", 1);
            PlayerPrefs.SetInt("Room_Custom_Bed2", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed3", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed4", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed5", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed6", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed7", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed8", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed9", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed10", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed11", 0);
            PlayerPrefs.SetInt("Room_Custom_Bed12", 0);

            PlayerPrefs.SetInt("Room_Notifs_Bed0", 1);
            PlayerPrefs.SetInt("Room_Notifs_Bed1", 1);
            PlayerPrefs.SetInt("Room_Notifs_Bed2", 1);
            PlayerPrefs.SetInt("Room_Notifs_Bed3", 1);
            PlayerPrefs.SetInt("Room_Notifs_Bed4", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed5", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed6", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed7", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed8", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed9", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed10", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed11", 0);
            PlayerPrefs.SetInt("Room_Notifs_Bed12", 0);

            PlayerPrefs.SetInt("Room_Custom_PillowInit", 1);
            PlayerPrefs.SetInt("Room_Custom_Pillow1", 1);
            PlayerPrefs.SetInt("Room_Custom_Pillow2", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow3", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow4", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow5", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow6", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow7", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow8", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow9", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow10", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow11", 0);
            PlayerPrefs.SetInt("Room_Custom_Pillow12", 0);

            PlayerPrefs.SetInt("Room_Notifs_Pillow0", 1);
            PlayerPrefs.SetInt("Room_Notifs_Pillow1", 1);
            PlayerPrefs.SetInt("Room_Notifs_Pillow2", 1);
            PlayerPrefs.SetInt("Room_Notifs_Pillow3", 1);
            PlayerPrefs.SetInt("Room_Notifs_Pillow4", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow5", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow6", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow7", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow8", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow9", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow10", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow11", 0);
            PlayerPrefs.SetInt("Room_Notifs_Pillow12", 0);

            PlayerPrefs.SetInt("Room_Custom_LampInit", 1);
            PlayerPrefs.SetInt("Room_Custom_Lamp1", 1);
            PlayerPrefs.SetInt("Room_Custom_Lamp2", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp3", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp4", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp5", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp6", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp7", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp8", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp9", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp10", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp11", 0);
            PlayerPrefs.SetInt("Room_Custom_Lamp12", 0);

            PlayerPrefs.SetInt("Room_Notifs_Lamp0", 1);
            PlayerPrefs.SetInt("Room_Notifs_Lamp1", 1);
            PlayerPrefs.SetInt("Room_Notifs_Lamp2", 1);
            PlayerPrefs.SetInt("Room_Notifs_Lamp3", 1);
            PlayerPrefs.SetInt("Room_Notifs_Lamp4", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp5", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp6", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp7", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp8", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp9", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp10", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp11", 0);
            PlayerPrefs.SetInt("Room_Notifs_Lamp12", 0);

            // living
            PlayerPrefs.SetInt("Living_Custom_SkyInit", 1);
            // The Living_ prefix has no wall slot. Instead it has five 12-option slots (Sky,
            // Right, Left, Ground and Carpet), each with Init 1, entry 1 set to 1, and Notifs 0 to
            // 3 set to 1.
            PlayerPrefs.SetInt("Living_Custom_Sky1", 1);
            PlayerPrefs.SetInt("Living_Custom_Sky2", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky3", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky4", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky5", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky6", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky7", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky8", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky9", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky10", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky11", 0);
            PlayerPrefs.SetInt("Living_Custom_Sky12", 0);

            PlayerPrefs.SetInt("Living_Notifs_Sky0", 1);
            PlayerPrefs.SetInt("Living_Notifs_Sky1", 1);
            PlayerPrefs.SetInt("Living_Notifs_Sky2", 1);
            PlayerPrefs.SetInt("Living_Notifs_Sky3", 1);
            PlayerPrefs.SetInt("Living_Notifs_Sky4", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky5", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky6", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky7", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky8", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky9", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky10", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky11", 0);
            PlayerPrefs.SetInt("Living_Notifs_Sky12", 0);

            PlayerPrefs.SetInt("Living_Custom_RightInit", 1);
            PlayerPrefs.SetInt("Living_Custom_Right1", 1);
            PlayerPrefs.SetInt("Living_Custom_Right2", 0);
            PlayerPrefs.SetInt("Living_Custom_Right3", 0);
            PlayerPrefs.SetInt("Living_Custom_Right4", 0);
            PlayerPrefs.SetInt("Living_Custom_Right5", 0);
            PlayerPrefs.SetInt("Living_Custom_Right6", 0);
            PlayerPrefs.SetInt("Living_Custom_Right7", 0);
            PlayerPrefs.SetInt("Living_Custom_Right8", 0);
            PlayerPrefs.SetInt("Living_Custom_Right9", 0);
            PlayerPrefs.SetInt("Living_Custom_Right10", 0);
            PlayerPrefs.SetInt("Living_Custom_Right11", 0);
            PlayerPrefs.SetInt("Living_Custom_Right12", 0);

            PlayerPrefs.SetInt("Living_Notifs_Right0", 1);
            PlayerPrefs.SetInt("Living_Notifs_Right1", 1);
            PlayerPrefs.SetInt("Living_Notifs_Right2", 1);
            PlayerPrefs.SetInt("Living_Notifs_Right3", 1);
            PlayerPrefs.SetInt("Living_Notifs_Right4", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right5", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right6", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right7", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right8", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right9", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right10", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right11", 0);
            PlayerPrefs.SetInt("Living_Notifs_Right12", 0);

            PlayerPrefs.SetInt("Living_Custom_LeftInit", 1);
            PlayerPrefs.SetInt("Living_Custom_Left1", 1);
            PlayerPrefs.SetInt("Living_Custom_Left2", 0);
            PlayerPrefs.SetInt("Living_Custom_Left3", 0);
            PlayerPrefs.SetInt("Living_Custom_Left4", 0);
            PlayerPrefs.SetInt("Living_Custom_Left5", 0);
            PlayerPrefs.SetInt("Living_Custom_Left6", 0);
            PlayerPrefs.SetInt("Living_Custom_Left7", 0);
            PlayerPrefs.SetInt("Living_Custom_Left8", 0);
            PlayerPrefs.SetInt("Living_Custom_Left9", 0);
            PlayerPrefs.SetInt("Living_Custom_Left10", 0);
            PlayerPrefs.SetInt("Living_Custom_Left11", 0);
            PlayerPrefs.SetInt("Living_Custom_Left12", 0);

            PlayerPrefs.SetInt("Living_Notifs_Left0", 1);
            PlayerPrefs.SetInt("Living_Notifs_Left1", 1);
            PlayerPrefs.SetInt("Living_Notifs_Left2", 1);
            PlayerPrefs.SetInt("Living_Notifs_Left3", 1);
            PlayerPrefs.SetInt("Living_Notifs_Left4", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left5", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left6", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left7", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left8", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left9", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left10", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left11", 0);
            PlayerPrefs.SetInt("Living_Notifs_Left12", 0);

            // Living_Custom_Ground is a separate key from Bathroom_Custom_Ground because of the
            // prefix, although both start the same way.
            PlayerPrefs.SetInt("Living_Custom_GroundInit", 1);
            PlayerPrefs.SetInt("Living_Custom_Ground1", 1);
            PlayerPrefs.SetInt("Living_Custom_Ground2", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground3", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground4", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground5", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground6", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground7", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground8", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground9", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground10", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground11", 0);
            PlayerPrefs.SetInt("Living_Custom_Ground12", 0);

            PlayerPrefs.SetInt("Living_Notifs_Ground0", 1);
            PlayerPrefs.SetInt("Living_Notifs_Ground1", 1);
            PlayerPrefs.SetInt("Living_Notifs_Ground2", 1);
            PlayerPrefs.SetInt("Living_Notifs_Ground3", 1);
            PlayerPrefs.SetInt("Living_Notifs_Ground4", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground5", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground6", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground7", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground8", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground9", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground10", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground11", 0);
            PlayerPrefs.SetInt("Living_Notifs_Ground12", 0);

            PlayerPrefs.SetInt("Living_Custom_CarpetInit", 1);
            PlayerPrefs.SetInt("Living_Custom_Carpet1", 1);
            PlayerPrefs.SetInt("Living_Custom_Carpet2", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet3", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet4", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet5", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet6", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet7", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet8", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet9", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet10", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet11", 0);
            PlayerPrefs.SetInt("Living_Custom_Carpet12", 0);

            PlayerPrefs.SetInt("Living_Notifs_Carpet0", 1);
            PlayerPrefs.SetInt("Living_Notifs_Carpet1", 1);
            PlayerPrefs.SetInt("Living_Notifs_Carpet2", 1);
            PlayerPrefs.SetInt("Living_Notifs_Carpet3", 1);
            PlayerPrefs.SetInt("Living_Notifs_Carpet4", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet5", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet6", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet7", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet8", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet9", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet10", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet11", 0);
            PlayerPrefs.SetInt("Living_Notifs_Carpet12", 0);

            // character
            PlayerPrefs.SetInt("Character_Custom_ClothInit", 0);
            // Character slots differ from room slots in where numbering starts. Cloth, Hat and
            // Glass number their Custom entries from 0 and start with Init 0 and entry 0 at 1.
            // Skin and Eyes number from 1 and start with Init 1 and entry 1 at 1. Cloth has 35
            // entries, 0 to 34. A loop over these keys has to start from the right index for each
            // slot, or it will skip entry 0 or ask for a key that was never written.
            PlayerPrefs.SetInt("Character_Custom_Cloth0", 1);
            PlayerPrefs.SetInt("Character_Custom_Cloth1", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth2", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth3", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth4", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth5", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth6", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth7", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth8", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth9", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth10", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth11", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth12", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth13", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth14", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth15", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth16", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth17", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth18", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth19", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth20", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth21", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth22", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth23", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth24", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth25", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth26", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth27", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth28", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth29", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth30", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth31", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth32", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth33", 0);
            PlayerPrefs.SetInt("Character_Custom_Cloth34", 0);

            // Character Notifs keys have no Character_ prefix, unlike their Custom counterparts.
            // For clothes, indices 0 to 7 and 28 to 34 start at 1, and 8 to 27 start at 0.
            PlayerPrefs.SetInt("Notifs_Cloth0", 1);
            PlayerPrefs.SetInt("Notifs_Cloth1", 1);
            PlayerPrefs.SetInt("Notifs_Cloth2", 1);
            PlayerPrefs.SetInt("Notifs_Cloth3", 1);
            PlayerPrefs.SetInt("Notifs_Cloth4", 1);
            PlayerPrefs.SetInt("Notifs_Cloth5", 1);
            PlayerPrefs.SetInt("Notifs_Cloth6", 1);
            PlayerPrefs.SetInt("Notifs_Cloth7", 1);
            PlayerPrefs.SetInt("Notifs_Cloth8", 0);
            PlayerPrefs.SetInt("Notifs_Cloth9", 0);
            PlayerPrefs.SetInt("Notifs_Cloth10", 0);
            PlayerPrefs.SetInt("Notifs_Cloth11", 0);
            PlayerPrefs.SetInt("Notifs_Cloth12", 0);
            PlayerPrefs.SetInt("Notifs_Cloth13", 0);
            PlayerPrefs.SetInt("Notifs_Cloth14", 0);
            PlayerPrefs.SetInt("Notifs_Cloth15", 0);
            PlayerPrefs.SetInt("Notifs_Cloth16", 0);
            PlayerPrefs.SetInt("Notifs_Cloth17", 0);
            PlayerPrefs.SetInt("Notifs_Cloth18", 0);
            PlayerPrefs.SetInt("Notifs_Cloth19", 0);
            PlayerPrefs.SetInt("Notifs_Cloth20", 0);
            PlayerPrefs.SetInt("Notifs_Cloth21", 0);
            PlayerPrefs.SetInt("Notifs_Cloth22", 0);
            PlayerPrefs.SetInt("Notifs_Cloth23", 0);
            PlayerPrefs.SetInt("Notifs_Cloth24", 0);
            PlayerPrefs.SetInt("Notifs_Cloth25", 0);
            PlayerPrefs.SetInt("Notifs_Cloth26", 0);
            PlayerPrefs.SetInt("Notifs_Cloth27", 0);
            PlayerPrefs.SetInt("Notifs_Cloth28", 1);
            PlayerPrefs.SetInt("Notifs_Cloth29", 1);
            PlayerPrefs.SetInt("Notifs_Cloth30", 1);
            PlayerPrefs.SetInt("Notifs_Cloth31", 1);
            PlayerPrefs.SetInt("Notifs_Cloth32", 1);
            PlayerPrefs.SetInt("Notifs_Cloth33", 1);
            PlayerPrefs.SetInt("Notifs_Cloth34", 1);

            // Hats have 44 entries, 0 to 43, with Init 0 and Hat0 at 1.
            PlayerPrefs.SetInt("Character_Custom_HatInit", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat0", 1);
            PlayerPrefs.SetInt("Character_Custom_Hat1", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat2", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat3", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat4", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat5", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat6", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat7", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat8", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat9", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat10", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat11", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat12", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat13", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat14", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat15", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat16", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat17", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat18", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat19", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat20", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat21", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat22", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat23", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat24", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat25", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat26", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat27", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat28", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat29", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat30", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat31", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat32", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat33", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat34", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat35", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat36", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat37", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat38", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat39", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat40", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat41", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat42", 0);
            PlayerPrefs.SetInt("Character_Custom_Hat43", 0);

			// Hat notifications: 0 to 8 and 41 to 43 start at 1, and 9 to 40 start at 0.
			PlayerPrefs.SetInt("Notifs_Hat0", 1);
			PlayerPrefs.SetInt("Notifs_Hat1", 1);
			PlayerPrefs.SetInt("Notifs_Hat2", 1);
			PlayerPrefs.SetInt("Notifs_Hat3", 1);
			PlayerPrefs.SetInt("Notifs_Hat4", 1);
			PlayerPrefs.SetInt("Notifs_Hat5", 1);
			PlayerPrefs.SetInt("Notifs_Hat6", 1);
			PlayerPrefs.SetInt("Notifs_Hat7", 1);
			PlayerPrefs.SetInt("Notifs_Hat8", 1);
			PlayerPrefs.SetInt("Notifs_Hat9", 0);
			PlayerPrefs.SetInt("Notifs_Hat10", 0);
			PlayerPrefs.SetInt("Notifs_Hat11", 0);
			PlayerPrefs.SetInt("Notifs_Hat12", 0);
			PlayerPrefs.SetInt("Notifs_Hat13", 0);
			PlayerPrefs.SetInt("Notifs_Hat14", 0);
			PlayerPrefs.SetInt("Notifs_Hat15", 0);
			PlayerPrefs.SetInt("Notifs_Hat16", 0);
			PlayerPrefs.SetInt("Notifs_Hat17", 0);
			PlayerPrefs.SetInt("Notifs_Hat18", 0);
			PlayerPrefs.SetInt("Notifs_Hat19", 0);
			PlayerPrefs.SetInt("Notifs_Hat20", 0);
			PlayerPrefs.SetInt("Notifs_Hat21", 0);
			PlayerPrefs.SetInt("Notifs_Hat22", 0);
			PlayerPrefs.SetInt("Notifs_Hat23", 0);
			PlayerPrefs.SetInt("Notifs_Hat24", 0);
			PlayerPrefs.SetInt("Notifs_Hat25", 0);
			PlayerPrefs.SetInt("Notifs_Hat26", 0);
			PlayerPrefs.SetInt("Notifs_Hat27", 0);
			PlayerPrefs.SetInt("Notifs_Hat28", 0);
			PlayerPrefs.SetInt("Notifs_Hat29", 0);
			PlayerPrefs.SetInt("Notifs_Hat30", 0);
			PlayerPrefs.SetInt("Notifs_Hat31", 0);
			PlayerPrefs.SetInt("Notifs_Hat32", 0);
			PlayerPrefs.SetInt("Notifs_Hat33", 0);
			PlayerPrefs.SetInt("Notifs_Hat34", 0);
			PlayerPrefs.SetInt("Notifs_Hat35", 0);
			PlayerPrefs.SetInt("Notifs_Hat36", 0);
			PlayerPrefs.SetInt("Notifs_Hat37", 0);
			PlayerPrefs.SetInt("Notifs_Hat38", 0);
			PlayerPrefs.SetInt("Notifs_Hat39", 0);
			PlayerPrefs.SetInt("Notifs_Hat40", 0);
			PlayerPrefs.SetInt("Notifs_Hat41", 1);
			PlayerPrefs.SetInt("Notifs_Hat42", 1);
			PlayerPrefs.SetInt("Notifs_Hat43", 1);

            // Skins are numbered 1 to 20, with Init 1 and Skin1 at 1.
            PlayerPrefs.SetInt("Character_Custom_SkinInit", 1);
            PlayerPrefs.SetInt("Character_Custom_Skin1", 1);
            PlayerPrefs.SetInt("Character_Custom_Skin2", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin3", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin4", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin5", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin6", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin7", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin8", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin9", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin10", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin11", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin12", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin13", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin14", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin15", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin16", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin17", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin18", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin19", 0);
            PlayerPrefs.SetInt("Character_Custom_Skin20", 0);

			// Unlike the Custom skin keys, Notifs_Skin starts at index 0, which gives 21 keys.
			// Indices 0 to 2 start at 1 and the rest at 0.
			PlayerPrefs.SetInt("Notifs_Skin0", 1);
			PlayerPrefs.SetInt("Notifs_Skin1", 1);
			PlayerPrefs.SetInt("Notifs_Skin2", 1);
			PlayerPrefs.SetInt("Notifs_Skin3", 0);
			PlayerPrefs.SetInt("Notifs_Skin4", 0);
			PlayerPrefs.SetInt("Notifs_Skin5", 0);
			PlayerPrefs.SetInt("Notifs_Skin6", 0);
			PlayerPrefs.SetInt("Notifs_Skin7", 0);
			PlayerPrefs.SetInt("Notifs_Skin8", 0);
			PlayerPrefs.SetInt("Notifs_Skin9", 0);
			PlayerPrefs.SetInt("Notifs_Skin10", 0);
			PlayerPrefs.SetInt("Notifs_Skin11", 0);
			PlayerPrefs.SetInt("Notifs_Skin12", 0);
			PlayerPrefs.SetInt("Notifs_Skin13", 0);
			PlayerPrefs.SetInt("Notifs_Skin14", 0);
			PlayerPrefs.SetInt("Notifs_Skin15", 0);
			PlayerPrefs.SetInt("Notifs_Skin16", 0);
			PlayerPrefs.SetInt("Notifs_Skin17", 0);
			PlayerPrefs.SetInt("Notifs_Skin18", 0);
			PlayerPrefs.SetInt("Notifs_Skin19", 0);
			PlayerPrefs.SetInt("Notifs_Skin20", 0);

            // Eyes have 13 entries numbered 1 to 13, with Init 1 and Eyes1 at 1.
            PlayerPrefs.SetInt("Character_Custom_EyesInit", 1);
            PlayerPrefs.SetInt("Character_Custom_Eyes1", 1);
            PlayerPrefs.SetInt("Character_Custom_Eyes2", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes3", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes4", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes5", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes6", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes7", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes8", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes9", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes10", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes11", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes12", 0);
            PlayerPrefs.SetInt("Character_Custom_Eyes13", 0);

			// Notifs_Eyes runs from 0 to 13, and only 0 and 1 start at 1.
			PlayerPrefs.SetInt("Notifs_Eyes0", 1);
			PlayerPrefs.SetInt("Notifs_Eyes1", 1);
			PlayerPrefs.SetInt("Notifs_Eyes2", 0);
			PlayerPrefs.SetInt("Notifs_Eyes3", 0);
			PlayerPrefs.SetInt("Notifs_Eyes4", 0);
			PlayerPrefs.SetInt("Notifs_Eyes5", 0);
			PlayerPrefs.SetInt("Notifs_Eyes6", 0);
			PlayerPrefs.SetInt("Notifs_Eyes7", 0);
			PlayerPrefs.SetInt("Notifs_Eyes8", 0);
			PlayerPrefs.SetInt("Notifs_Eyes9", 0);
			PlayerPrefs.SetInt("Notifs_Eyes10", 0);
			PlayerPrefs.SetInt("Notifs_Eyes11", 0);
			PlayerPrefs.SetInt("Notifs_Eyes12", 0);
			PlayerPrefs.SetInt("Notifs_Eyes13", 0);

            // Glasses go back to numbering from 0: 15 entries, with Init 0 and Glass0 at 1.
            PlayerPrefs.SetInt("Character_Custom_GlassInit", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass0", 1);
            PlayerPrefs.SetInt("Character_Custom_Glass1", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass2", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass3", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass4", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass5", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass6", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass7", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass8", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass9", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass10", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass11", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass12", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass13", 0);
            PlayerPrefs.SetInt("Character_Custom_Glass14", 0);

            // Glass notifications run from 0 to 14, with 0 to 3 at 1 and 4 to 14 at 0. This is the
            // last group in the block. Every key above is written unconditionally each time the
            // guard passes, so a rerun restores all of them.
            PlayerPrefs.SetInt("Notifs_Glass0", 1);
            PlayerPrefs.SetInt("Notifs_Glass1", 1);
            PlayerPrefs.SetInt("Notifs_Glass2", 1);
            PlayerPrefs.SetInt("Notifs_Glass3", 1);
            PlayerPrefs.SetInt("Notifs_Glass4", 0);
            PlayerPrefs.SetInt("Notifs_Glass5", 0);
            PlayerPrefs.SetInt("Notifs_Glass6", 0);
            PlayerPrefs.SetInt("Notifs_Glass7", 0);
            PlayerPrefs.SetInt("Notifs_Glass8", 0);
            PlayerPrefs.SetInt("Notifs_Glass9", 0);
            PlayerPrefs.SetInt("Notifs_Glass10", 0);
            PlayerPrefs.SetInt("Notifs_Glass11", 0);
            PlayerPrefs.SetInt("Notifs_Glass12", 0);
            PlayerPrefs.SetInt("Notifs_Glass13", 0);
            PlayerPrefs.SetInt("Notifs_Glass14", 0);
        }
	}
}
