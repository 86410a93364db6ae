// The _Main scene's set-up, shop, ads, game services, options and rating, and the age rule.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Fills the IDManager's shop labels and menus and makes the options, rate and age managers. It
    /// then gives the Loader made by MainHome its sign-in, promotion, double-tap and fade parts.
    /// </summary>
    static void MainServices()
    {
        // Shop: the amounts and prices the labels show, which IDManager parses ("1,200" reads 1200).
        var id = Make<IDManager>();
        GameObject shop = id.gameObject;
        // The two arrays run in parallel: pack 3 gets IAPCoins3Label "2,600" and
        // IAPCoins3PriceLabel "20".
        string[] coins = { "500", "1,200", "2,600", "5,500", "12,000" }, coinPrices = { "5", "10", "20", "40", "80" };
        for (int i = 1; i <= 5; i++)
        {
            ServiceLabel(id, "IAPCoins" + i + "Label", coins[i - 1]);
            ServiceLabel(id, "IAPCoins" + i + "PriceLabel", coinPrices[i - 1]);
            // The field name is built from the number, IAPNoCoins1 to IAPNoCoins5, while the
            // objects are named Shop - No Diamonds 1 to 5.
            Set(id, "IAPNoCoins" + i, Obj("Shop - No Diamonds " + i, shop, false));
        }
        string[] diamonds = { "20", "50", "110", "240", "650", "1,400" };
        for (int i = 1; i <= 6; i++) ServiceLabel(id, "IAPDiamonds" + i + "Label", diamonds[i - 1]);
        // Packs: diamonds, coins and energy potions.
        string[,] packs =
        {
            { "SpecialOffer", "100", "3,000", "3" }, { "BigPack", "200", "6,000", "5" }, { "PandaPack", "500", "15,000", "10" },
            { "OneShotOffer", "60", "2,000", "2" }, { "DiamondsOneShotOffer", "150", "0", "0" }, { "CoinsOneShotOffer", "0", "5,000", "0" },
        };
        // The columns are the pack's name, then diamonds, coins and potions. BigPack fills
        // IAPBigPackDiamondsLabel "200", IAPBigPackCoinsLabel "6,000" and IAPBigPackPotionsLabel
        // "5".
        for (int p = 0; p < packs.GetLength(0); p++)
        {
            ServiceLabel(id, "IAP" + packs[p, 0] + "DiamondsLabel", packs[p, 1]);
            ServiceLabel(id, "IAP" + packs[p, 0] + "CoinsLabel", packs[p, 2]);
            ServiceLabel(id, "IAP" + packs[p, 0] + "PotionsLabel", packs[p, 3]);
        }
        ServiceLabel(id, "noVideoPriceLabel", "50");
        ServiceLabel(id, "diamondReward", "2");
        id.noVideoMenu = Obj("Menu - No Video", shop, false);
        // Both no-video sub-menus are made under the no-video menu, not directly under the shop.
        id.noVideoNoCoins = Obj("Menu - No Video - No Coins", id.noVideoMenu, false);
        id.noVideoPurchaseMenu = Obj("Menu - No Video - Purchase", id.noVideoMenu, false);
        id.coinsMenu = Obj("Menu - Coins", shop, false);
        id.diamondsMenu = Obj("Menu - Diamonds", shop, false);
        id.policyMenu = Obj("Menu - Policy", shop, false);
        id.specialOfferVignette = Obj("Home - Special Offer", shop, false);
        id.connectGoogle = new[] { Obj("Button - Connect Google", shop, false) };
        id.diamondAnimation = Make<Animation>("Video - Diamond", shop);
        id.potionAnimation = Make<Animation>("Video - Potion", shop);

        var options = Make<OptionManager>();
        options.notificationButton = Make<UIToggle>("Toggle - Notifications", options.gameObject);
        // Index 0 is the mute toggle and index 1 is the sound toggle.
        options.soundButton = Many(2, i => Make<UIToggle>(i == 0 ? "Toggle - Mute" : "Toggle - Sound", options.gameObject));
        Make<RateManager>();
        Make<AgeManager>();

        // The screens' parts of the core: sign-in menus, the promotion, the double-tap guard.
        var loader = Engine.Find<Loader>();
        // The connect menu is the only one of these four objects made without the false flag.
        loader.connectMenu = Obj("Menu - Connect", loader.gameObject);
        loader.disconnectMenu = Obj("Menu - Disconnect", loader.gameObject, false);
        loader.menuPromo = Obj("Menu - Promo", loader.gameObject, false);
        loader.avoidDoubleClick = Obj("Avoid Double Click", loader.gameObject, false);
        loader.fadeGO = Make<UISprite>("Sprite - Fade", loader.gameObject);
    }

    /// <summary>
    /// Makes a label named "Label - " plus the field name under the IDManager's object, with the
    /// given text, and stores it in the IDManager field of that name. For example, "IAPCoins1Label"
    /// gives "Label - IAPCoins1Label".
    /// </summary>
    static void ServiceLabel(IDManager id, string field, string text) { Set(id, field, Label("Label - " + field, id.gameObject, text)); }
}
