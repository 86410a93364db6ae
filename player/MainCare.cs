// The _Main scene's set-up, pet care: the pet, its animations, food, washing, teeth, sleep, tutorial and daily bonus.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The foods in the order of their keys in PlayerPrefsInit; the potions first.</summary>
    static readonly string[] Foods =
    {
        "PotionEnergy", "PotionFood", "PotionAll",
        "Artichaut", "Oignon", "Tomate", "Citrouille", "TarteDeCarotte", "Salade",
        "ChewingGum", "Bonbon", "Ourson", "Caramel", "Baton", "Sucette",
        "Macaron", "Muffin", "Eclair", "Tarte", "Gateau", "Pancake",
        "JusDeFruit", "Cocktail", "Chocolat", "Gelee", "SmoothieFraise", "Lait",
        "Fraise", "Banane", "Coco", "Melon", "CorbeilleDeFruit", "BrochetteDeFruit",
        "Nugget", "Frite", "HotDog", "Wrap", "Burger",
        "Pizza", "Chips", "Sushi", "Tacos", "Saucisse", "Bagel", "CroqueMadame",
    };

    /// <summary>
    /// Fills the care parts of _Main. It looks up DirtManager, Teeth and LevelManager with
    /// Engine.Find, so it needs MainHome to have made them first, and MainHome does so before
    /// calling it.
    /// </summary>
    static void MainCare()
    {
        var animation = Make<AnimationManager>();
        string[] touches = { "Head", "Hip", "FootLeft", "FootRight" };
        // One collider per touch zone, in the order of touches, so enableAnimation[0] is Head and
        // enableAnimation[3] is FootRight.
        animation.enableAnimation = Many(touches.Length, i => Make<Collider>("Collider - " + touches[i], animation.gameObject));

        var bonus = Make<BonusManager>();
        // Entry i of coinsBonus and of diamondsBonus go together, and each entry gives either
        // coins or diamonds: entry 0 gives 100 coins, entry 2 gives 0 coins and 3 diamonds, and
        // entry 9 gives 500 coins.
        bonus.coinsBonus = new[] { 100, 150, 0, 200, 250, 0, 300, 350, 0, 500 };
        bonus.diamondsBonus = new[] { 0, 0, 3, 0, 0, 5, 0, 0, 10, 0 };
        bonus.bonusMenu = Obj("Menu - Bonus", bonus.gameObject, false);

        var food = Make<Food>();
        food.Parent = Obj("Food - Parent", food.gameObject);
        food.foodCount = Label("Label - Food Count", food.gameObject);
        // One prefab asset per Foods entry, so index i names the same food in Prefab, hungryBonus
        // and healthBonus.
        food.Prefab = Many(Foods.Length, i => Engine.Asset(() => new GameObject(Foods[i])));
        // The hunger value repeats every four foods: i = 0 gives 15, 1 gives 20, 2 gives 25, 3
        // gives 30, and i = 4 (Artichaut) is back to 15.
        food.hungryBonus = Many(Foods.Length, i => Label("Label - Hungry " + Foods[i], food.gameObject, (15 + 5 * (i % 4)).ToString()));
        // The health value repeats every three foods: 5, 10, 15, then 5 again at i = 3
        // (Artichaut).
        food.healthBonus = Many(Foods.Length, i => Label("Label - Health " + Foods[i], food.gameObject, (5 + 5 * (i % 3)).ToString()));
        Make<DragEat>("Food - Drag");
        Make<TriggerEat>("Pet - Mouth");

        var dirt = Engine.Find<DirtManager>();
        // Twenty-four bath bubbles go under the DirtManager object, and the lambda fills each
        // one's own sprite and animation.
        dirt.bubbleGO = Many(24, i =>
        {
            var bubble = Make<TriggerBubbleBath>("Bubble " + i, dirt.gameObject);
            bubble.bubble = bubble.gameObject.AddComponent<UISprite>();
            bubble.bubbleAnimation = bubble.gameObject.AddComponent<Animation>();
            return bubble;
        });
        Make<TriggerSponge>("Collider - Sponge").gameObject.AddComponent<Collider>();
        var shower = Make<TriggerShower>("Shower");
        shower.showerCollider = Make<Collider>("Collider - Shower", shower.gameObject);
        shower.showerCollider.enabled = false;

        var teeth = Engine.Find<Teeth>();
        // Six dirt spots on the teeth. Each is made with the false flag, like the other hidden
        // parts, and gets an animation and a collider.
        teeth.dirtGO = Many(6, i =>
        {
            var spot = Obj("Sprite - Dirt", teeth.gameObject, false);
            spot.AddComponent<Animation>();
            spot.AddComponent<Collider>();
            return spot;
        });
        var brush = Make<TriggerTools>("Tool - Brush");
        brush.item = Obj("Collider - Brosse", brush.gameObject, false);
        brush.item.AddComponent<Collider>();
        var vacuum = Make<TriggerTools>("Tool - Vacuum");
        vacuum.item = Obj("Aspirateur", vacuum.gameObject, false);
        vacuum.item.AddComponent<Collider>();
        vacuum.item.AddComponent<TriggerWash>();
        // Eight tooth bubbles go under the Teeth object. Unlike the bath bubbles, no field holds
        // them here; they are reachable only as children.
        for (int i = 0; i < 8; i++)
        {
            var bubble = Make<TriggerBubbleTeeth>("Teeth Bubble " + i, teeth.gameObject);
            bubble.bubble = bubble.gameObject.AddComponent<UISprite>();
            bubble.bubbleAnimation = bubble.gameObject.AddComponent<Animation>();
        }

        var lamp = Make<Lamp>();
        lamp.potionVideoAnimation = Make<Animation>("Menu - Potion Video", lamp.gameObject);
        lamp.potionVideoAnimation.gameObject.SetActive(false);
        lamp.lamp = Obj("Lamp - Light", lamp.gameObject, false);

        Make<IntroManager>();
        var tuto = Make<TutoManager>();
        // The three home menus are made without the false flag, unlike the intro, the
        // notifications menu, the skip button and the arrows that follow.
        tuto.menus = Many(3, i => Obj("Menu - Home " + i, tuto.gameObject));
        tuto.intro = Obj("Intro", tuto.gameObject, false);
        tuto.notifsMenu = Obj("Menu - Notifications", tuto.gameObject, false);
        tuto.skip = Obj("Button - Skip", tuto.gameObject, false);
        tuto.arrowKitchen = Obj("Arrow - Kitchen", tuto.gameObject, false);
        tuto.arrowFood = Obj("Arrow - Food", tuto.gameObject, false);
        tuto.arrowBathroom = Obj("Arrow - Bathroom", tuto.gameObject, false);
        tuto.arrowSponge = Obj("Arrow - Sponge", tuto.gameObject, false);
        tuto.arrowShower = Obj("Arrow - Shower", tuto.gameObject, false);
        tuto.arrowRoom = Obj("Arrow - Room", tuto.gameObject, false);
        tuto.arrowLamp = Obj("Arrow - Lamp", tuto.gameObject, false);

        LevelContent(Engine.Find<LevelManager>());
    }

    /// <summary>The level menu, its button and the level cards "Level/N" with their bonus icons.</summary>
    static void LevelContent(LevelManager level)
    {
        // Finds the Loader made by MainHome, so LevelContent must also run after MainHome.
        var loader = Engine.Find<Loader>();
        level.levelMenuGO = Obj("Menu - Level", level.gameObject, false);
        // centerChild is the grid that MainHome made and filled with the 101 level entries. It is
        // moved under the level menu here, so MainHome must have set it first, or this line fails
        // on a null reference.
        level.centerChild.transform.SetParent(level.levelMenuGO.transform);
        // The level button targets the Loader's LevelGraphics and, through Wire, also the
        // LevelManager's LevelMenu. Wire returns the button, so it can be stored and reparented.
        level.levelButton = Wire(Button("Button - Level", loader, "LevelGraphics"), level, "LevelMenu");
        level.levelButton.transform.SetParent(level.transform);
        level.parent = Obj("Level - Cards", level.gameObject);
        level.petAnimation = Make<Animation>("Level - Pet", level.gameObject);
        level.giftAnimation = Make<Animation>("Level - Gift", level.gameObject);
        level.giftAnimation.gameObject.SetActive(false);
        // Cards are registered for levels 2 to 99, 98 in all.
        for (int n = 2; n <= 99; n++)
        {
            // name is declared inside the loop, so each lambda keeps its own number; the card for
            // "Level/7" is named "7".
            string name = n.ToString();
            // Each call of the lambda builds a new card, with a bonus label, three icons made with
            // the false flag and five bonus animations, and returns its GameObject.
            Resources.Register("Level/" + name, () =>
            {
                var card = Make<LevelBonus>(name);
                card.bonus = Label("Label - Bonus", card.gameObject);
                card.coin = Obj("Icon - Coin", card.gameObject, false);
                card.diamond = Obj("Icon - Diamond", card.gameObject, false);
                card.locked = Obj("Icon - Locked", card.gameObject, false);
                card.bonusAnimation = Many(5, i => Make<Animation>("Bonus " + i, card.gameObject));
                return card.gameObject;
            });
        }
    }
}
