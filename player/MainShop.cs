// The _Main scene's set-up, market, album, wheel, challenges, photo, badges and travel.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds the album, challenges, wheel, market, badges, photo and travel parts. It finds the
    /// Loader made by MainHome and stores the album and market buttons there.
    /// </summary>
    static void MainShop()
    {
        var loader = Engine.Find<Loader>();

        // Album: pages 1 to 17 (entry 0 unused) of sticker sprites named after their keys, each with its animation.
        var album = Make<Album>();
        // stickers[a] is the sticker count of page a: page 1 has 4, page 10 has 7 and page 17 has
        // 5.
        int[] stickers = { 0, 4, 5, 4, 5, 5, 3, 3, 5, 5, 7, 5, 5, 2, 4, 6, 6, 5 };
        // Makes one page object per entry, page 0 included, so album.album[a] is page a.
        album.album = Many(stickers.Length, a => Obj("Album - " + a, album.gameObject, false));
        for (int a = 1; a < stickers.Length; a++)
        {
            GameObject page = album.album[a];
            string key = "Album" + a + "_Sticker";
            // Page 1, for example, fills the field album1 with sprites named Album1_Sticker0 to
            // Album1_Sticker3.
            Set(album, "album" + a, Many(stickers[a], j => Sticker(page, key + j)));
        }
        // Every page except the unused page 0 gives a bonus of 10.
        album.albumBonus = Many(stickers.Length, a => a == 0 ? 0 : 10);
        album.bonusMenu = Obj("Album - Bonus", album.gameObject);
        album.bonusMenuAnimation = Make<Animation>("Album - Bonus Won", album.gameObject);
        album.bonusMenuAnimation.gameObject.SetActive(false);
        // bonus[0] lies in the bonus menu, and bonus[1] in the object of the bonus-won animation.
        album.bonus = new[] { Label("Label - Bonus", album.bonusMenu), Label("Label - Bonus Won", album.bonusMenuAnimation.gameObject) };
        album.stickerPriceLabel = Label("Label - Sticker Price", album.gameObject, "10");
        album.albumNoDiamond = Obj("Album - No Diamond", album.gameObject, false);
        loader.albumButton = Button("Button - Album", album, "Init", "CheckMoney");

        // Challenges: one icon a mini-game, named as its PlayerPrefs keys ("Game_" + name + "_BestScore").
        var challenge = Make<ChallengeManager>();
        // This order is shared by icone, reward and scoreToReach; every game gets a reward of 5
        // and a score to reach of 10.
        string[] games = { "Math", "Candy", "Stacker", "Orbit", "Rocket", "Runner", "Ninja", "Jump", "Memo" };
        challenge.icone = Many(games.Length, i => Obj(games[i], challenge.gameObject));
        challenge.reward = Many(games.Length, i => 5);
        challenge.scoreToReach = Many(games.Length, i => 10);

        // Wheel: five prizes of 72 degrees, each a trigger named after its prize, and a reward animation a prize.
        var wheel = Make<Wheel>();
        wheel.AnimationCurve = new AnimationCurve();
        wheel.wheel = Obj("Wheel - Disc", wheel.gameObject).transform;
        string[] prizes = { "Diamonds", "Diamonds Pack", "Coins", "Potion Energy", "Sticker" };
        for (int i = 0; i < prizes.Length; i++)
        {
            GameObject prize = Obj(prizes[i], wheel.wheel.gameObject);
            // Prize i is turned 72 × i degrees around z: Diamonds 0, Diamonds Pack 72, Coins 144,
            // Potion Energy 216 and Sticker 288, which fills the full 360 degrees.
            prize.transform.localEulerAngles = new Vector3(0f, 0f, 72f * i);
            prize.AddComponent<Collider>();
        }
        // rewardAnimation[i] belongs to prizes[i], so index 2 is the Coins animation.
        wheel.rewardAnimation = Many(prizes.Length, i => Make<Animation>("Wheel - Won " + prizes[i], wheel.gameObject));
        Make<TriggerWheel>("Wheel - Pointer", wheel.gameObject);

        // Market: eight counters in market order with their required levels and prices (coins; potions in diamonds).
        var market = Make<Market>();
        // Entry i is the level required for market[i]: Fruit and Vegetable need level 1, Candy
        // (index 3) needs level 5 and Potion needs level 13.
        market.marketLevelRequiredGO = new[] { 1, 1, 3, 5, 7, 9, 11, 13 };
        market.lockMenu = Many(2, i => Obj("Lock - " + i, market.gameObject, false));
        market.market = new[]
        {
            Counter(Make<MarketFruit>("Market - Fruit", market.gameObject), 10, 20),
            Counter(Make<MarketVegetable>("Market - Vegetable", market.gameObject), 12, 25),
            Counter(Make<MarketDrink>("Market - Drink", market.gameObject), 15, 30),
            Counter(Make<MarketCandy>("Market - Candy", market.gameObject), 20, 40),
            Counter(Make<MarketDessert>("Market - Dessert", market.gameObject), 25, 50),
            Counter(Make<MarketFastFood>("Market - FastFood", market.gameObject), 30, 60),
            Counter(Make<MarketSpecial>("Market - Special", market.gameObject), 40, 80),
            Counter(Make<MarketPotion>("Market - Potion", market.gameObject), 2, 3, 5),
        };
        // Every counter except the first, Fruit, starts inactive.
        for (int i = 1; i < market.market.Length; i++) market.market[i].SetActive(false);
        loader.marketButton = Button("Button - Market", market, "Init");
        loader.marketSelect = Button("Button - Market Next", market, "Next");

        var notifs = Make<NotifsManager>();
        notifs.album = new[] { Obj("Badge - Album", notifs.gameObject, false) };
        notifs.albumLabel = new[] { Label("Label - Album Badge", notifs.album[0]) };
        var photo = Make<PhotoManager>();
        photo.photo = Make<UITexture>("Photo - Texture", photo.gameObject);
        var travel = Make<TravelManager>();
        travel.noDiamonds = Obj("Travel - No Diamonds", travel.gameObject, false);
        travel.noInternet = Obj("Travel - No Internet", travel.gameObject, false);

        UI2DSprite Sticker(GameObject page, string name)
        {
            var sprite = Make<UI2DSprite>(name, page);
            sprite.color = new Color(0f, 0f, 0f, 0.5f);
            // Each sticker starts as half-transparent black, and its animation does not play by
            // itself.
            sprite.gameObject.AddComponent<Animation>().playAutomatically = false;
            return sprite;
        }

        // The counter's page holds its script and the labels of its last slots' prices (slot 1 only for potions).
        GameObject Counter(MonoBehaviour counter, params int[] prices)
        {
            for (int i = 0; i < prices.Length; i++)
            {
                // Prices fill the last slots. Two prices go to slots 2 and 3, so Fruit's 10 and 20
                // land in price2 and price3; the potion's three prices go to slots 1, 2 and 3.
                int slot = 4 - prices.Length + i;
                // Each price label is made under the counter, with the number as its text, and
                // stored in the counter's field named price plus the slot, such as price2.
                Set(counter, "price" + slot, Label("Label - Price " + slot, counter.gameObject, prices[i].ToString()));
            }
            return counter.gameObject;
        }
    }
}
