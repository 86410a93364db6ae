// The mini-game scenes' set-ups: each holds LoaderGame, the shared game sounds and the game's own parts.
using System;
using ColorSwitchGame;
using ColorSwitchGame.Types;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>What every mini-game scene holds: the game screen with its menus closed, and the shared game sounds.
    /// The continue button resumes the screen, then the game itself when it has a Continue.</summary>
    static LoaderGame GameScreen(MonoBehaviour game = null)
    {
        var screen = Make<LoaderGame>();
        screen.gameOverMenu = Obj("Menu - GameOver", screen.gameObject, false);
        screen.continueMenu = Obj("Menu - Continue", screen.gameObject, false);
        screen.continueAnimation = screen.continueMenu.AddComponent<Animation>();
        screen.challengeAnimation = Make<Animation>("Challenge", screen.gameObject);
        screen.challengeAnimation.gameObject.SetActive(false);
        screen.continueButton = Button("Button - Continue", screen, "Continue");
        screen.continueButton.transform.SetParent(screen.continueMenu.transform);
        if (game != null) Wire(screen.continueButton, game, "Continue");
        Make<SoundGame>();
        return screen;
    }

    /// <summary>A prefab that an inspector field holds: made outside the scene, as an asset.</summary>
    static GameObject Prefab(string name, Action<GameObject> fill)
    {
        return Engine.Asset(() => { var go = new GameObject(name); fill(go); return go; });
    }

    static GameObject At(GameObject go, float x, float y)
    {
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>The ball jumps over the scroller's sections, which carry coins and an obstacle.</summary>
    static void GameRunner()
    {
        var ball = Make<BallController>("Ball");
        ball.myRigidbody2D = ball.gameObject.AddComponent<Rigidbody2D>();
        ball.myCollider = ball.gameObject.AddComponent<Collider2D>();
        GameScreen(ball);
        Make<RunnerSound>();
        var scroller = Make<Scroller>();
        ball.scroller = scroller.transform;
        scroller.spawnPoint = At(Obj("SpawnPoint"), 4f, 0f).transform;
        scroller.challenges = Many(2, i => Prefab("Section" + i, go =>
        {
            go.AddComponent<ChallengeInfo>().length = 4f;
            At(Obj("Sprite - Coins", go), 1f + i, 1f).AddComponent<Collider2D>().gameObject.AddComponent<Animation>();
            At(Obj("Sprite - Obstacle", go), 3f - i, 0f).AddComponent<Collider2D>();
        }));
        Make<GameController>();
    }

    /// <summary>The stick grows from the player's stand towards the next one; the stands slide on.</summary>
    static void GameNinja()
    {
        GameScreen();
        Make<NinjaSound>();
        Make<Camera>("Main Camera");
        At(Make<PlayerController>("Player").gameObject, -2.8f, -2f);
        var rotator = Make<Rotator>("Rotator");
        At(rotator.gameObject, -2.4f, -2.5f);
        Make<StickController>("Stick", rotator.gameObject);
        Make<OnClick>("Touch");
        var spawner = Make<StandSpawner>();
        spawner.stand = Prefab("Stand", go =>
        {
            At(go, 0f, -3.5f).AddComponent<Stand>().standCollider = go.AddComponent<BoxCollider2D>();
        });
        spawner.coins = Prefab("Coins", go => go.AddComponent<Collider2D>());
        spawner.neareast = At(Obj("Nearest"), 0f, -3.5f).transform;
        spawner.farthest = At(Obj("Farthest"), 2.2f, -3.5f).transform;
    }

    /// <summary>A sum and four answer buttons, each with its label.</summary>
    static void GameMath()
    {
        GameScreen();
        var manager = Make<MathGameManager>();
        manager.questionLabel = Label("Label - Question");
        manager.answerLabels = Many(4, i => Label("Button - Answer" + i));
        foreach (UILabel label in manager.answerLabels) label.gameObject.AddComponent<MathAnswerInGameButton>().text = label;
    }

    /// <summary>Candy nodes under the ceiling they fall through.</summary>
    static void GameCandy()
    {
        GameScreen();
        Make<CandySound>();
        var ceil = At(Obj("Ceil"), 0f, 5f);
        ceil.AddComponent<Collider2D>();
        Make<CeilAndFloorControls>().ceilObject = ceil;
        for (int i = 0; i < 3; i++)
        {
            var node = Make<PhysicNodeActivator>("Node" + i);
            At(node.gameObject, i - 1f, 5f).AddComponent<Node>().moveDuration = 0.2f + 0.1f * i;
            node.mCollider2D = node.gameObject.AddComponent<Collider2D>();
            node.mRigidBody2D = node.gameObject.AddComponent<Rigidbody2D>();
        }
    }

    /// <summary>Loader.GameSea loads Game_Jump and Loader.GameJumper Game_Rocket: both the colour jumper.</summary>
    static void GameJump() { ColourJumper(); }

    static void GameRocket() { ColourJumper(); }

    /// <summary>The player climbs through sections of coloured blocks, each with an item spawner; the item scores
    /// on the game screen (tagged GameController) and gives coins. One section is already passed, below the camera.</summary>
    static void ColourJumper()
    {
        GameScreen().tag = "GameController";
        Make<JumperSound>();
        Make<Camera>("Main Camera");
        Make<CSGGameController>().colorList = new[] { new Color(1f, 0.9f, 0.1f), new Color(0.2f, 0.9f, 0.9f), new Color(0.9f, 0.1f, 0.5f), new Color(0.5f, 0.2f, 0.9f) };
        var player = Make<CSGPlayer>("Player");
        player.tag = "Player";
        player.colorIndex = 1;
        At(player.gameObject, 0f, -3f).AddComponent<Collider2D>();
        GameObject item = Prefab("Item", go =>
        {
            go.AddComponent<Collider2D>();
            go.AddComponent<CSGItem>().touchFunctions = new[] { new TouchFunction { functionName = "Score", targetTag = "GameController" } };
        });
        float[] heights = { 0f, 5f, -15f };
        foreach (float y in heights)
        {
            var section = Make<CSGSection>("Section " + y);
            At(section.gameObject, 0f, y).AddComponent<CSGDestroyAfterDistance>();
            for (int c = 0; c < 4; c++)
            {
                var block = Make<CSGBlock>("Block" + c, section.gameObject);
                block.colorIndex = c;
                block.gameObject.AddComponent<UISprite>();
                block.gameObject.AddComponent<Collider2D>();
            }
            Make<CSGItemSpawner>("ItemSpawner", section.gameObject).itemToSpawn = item.transform;
        }
    }

    static void GameOrbit()
    {
        GameScreen();
        Make<OrbitSound>();
    }

    static void GameMemo() { GameScreen(); }

    static void GameStacker() { GameScreen(); }
}
