// The _Main scene's set-up, market, album, wheel, challenges, photo, badges and travel.
using UnityEngine;

public static partial class Scenes
{
    static void MainShop()
    {
        Make<Album>();
        var challenge = Make<ChallengeManager>();
        string[] games = { "Math", "Candy", "Stacker", "Orbit", "Rocket", "Runner", "Ninja", "Jump", "Memo" };
        challenge.icone = Many(games.Length, i => Obj(games[i], challenge.gameObject));
        challenge.reward = Many(games.Length, i => 5);
        challenge.scoreToReach = Many(games.Length, i => 10);
        Make<Wheel>();
        Make<TriggerWheel>();
        var market = Make<Market>();
        string[] counters = { "Fruit", "Vegetable", "Drink", "Candy", "Dessert", "FastFood", "Special", "Potion" };
        market.market = Many(counters.Length, i => Obj("Market - " + counters[i], market.gameObject, i == 0));
        market.marketLevelRequiredGO = new[] { 1, 1, 3, 5, 7, 9, 11, 13 };
        market.lockMenu = Many(2, i => Obj("Lock - " + i, market.gameObject, false));
        Make<MarketFruit>();
        Make<MarketVegetable>();
        Make<MarketDrink>();
        Make<MarketCandy>();
        Make<MarketDessert>();
        Make<MarketFastFood>();
        Make<MarketSpecial>();
        Make<MarketPotion>();
        Make<NotifsManager>();
        Make<PhotoManager>();
        Make<TravelManager>();
    }
}
