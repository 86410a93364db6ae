/*
 * Opens each mini-game as the home screen's buttons do, then plays it through its components and
 * LoaderGame, the shared screen that keeps score, coins, the continue and game-over menus, and
 * ads. Open boots the main scene past the tutorial on a new save, sends the game's name to Loader,
 * finishes the scene load and runs one frame. After that, Engine.Run drives frames, and sent
 * trigger and press messages stand in for touches. LoaderGame.adsTimer, the played-sound list and
 * BarManager.isPlaying are statics that outlive a test, so they are reset where a test depends on
 * them.
 */
using System.Linq;
using ColorSwitchGame;
using EasyMobile;
using UnityEngine;
using Xunit;

public class MiniGameTests : System.IDisposable
{
    /// <summary>A test that ends inside a game leaves BarManager's static playing flag set; a fresh launch has it unset.</summary>
    public void Dispose() { BarManager.isPlaying = false; }

    /// <summary>Boots _Main past the tutorial, then opens the game as its button does and runs its first frame.</summary>
    static LoaderGame Open(string game, System.Action save = null)
    {
        // Every Open writes a new save file, so values set by an earlier Open in the same test are
        // gone.
        Game.Boot(Game.SavedRun(() => { PlayerPrefs.SetInt("Tuto", 0); save?.Invoke(); }));
        // The game's name is the Loader method that its button calls; no argument is sent.
        Engine.Send(Engine.Find<Loader>(), game, null, false);
        Engine.LoadPending();
        // One frame lets the new scene's objects start before the test reads
        // LoaderGame.loaderGame.
        Engine.Frame();
        return LoaderGame.loaderGame;
    }

    /// <summary>
    /// The last flag tells Engine.Send whether to pass an argument, so a null argument can't be
    /// sent: null means none.
    /// </summary>
    static void Send(Component target, string method, object arg = null) { Engine.Send(target, method, arg, arg != null); }

    /// <summary>
    /// Gives the collider of a named scene object, passed as the other collider in trigger
    /// messages.
    /// </summary>
    static Collider2D Touch(string name) { return Engine.FindObject(name).GetComponent<Collider2D>(); }

    /// <summary>
    /// NGUITools.played keeps every clip played since it was last cleared.
    /// </summary>
    static bool Played(string clip) { return NGUITools.played.Any(c => c.name == clip); }

    [Fact]
    public void AGameScoresEndsInGameOverAndQuitRaisesThePetsJoyAndXp()
    {
        LoaderGame screen = Open("GameMemo", () => { PlayerPrefs.SetInt("Game_Memo_BestScore", 7); PlayerPrefs.SetFloat("Character_BarJoy", 0.2f); });
        Assert.Equal("Game_Memo", Engine.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("Character_IsPlaying"));
        Assert.Equal("7", screen.bestScoreLabel.text);
        int gamer = PlayerPrefs.GetInt("gamer"), xp = PlayerPrefs.GetInt("BarLevel");
        screen.Score();
        screen.Coins();
        // Score gives 1 point. Coins and CoinsBonus together give 3 coins; the stacker test shows
        // Coins alone gives 1, so the bonus gives 2.
        screen.CoinsBonus();
        Assert.Equal("1", screen.scoreLabel.text);
        Assert.Equal("3", screen.coinsLabel.text);
        screen.ContinueMenu();
        // Without a continue, the countdown that ContinueMenu starts ends in game over within 4.2
        // seconds.
        Engine.Run(4.2f);
        Assert.True(screen.gameOverMenu.activeSelf);
        // Game over adds the 3 coins to the save's 200 (the stacker test's 201 after one coin
        // shows that start), giving 203.
        Assert.Equal(203, PlayerPrefs.GetInt("Coins"));
        screen.Restart();
        Engine.LoadPending();
        // Restart reloads the scene, so a new LoaderGame takes the static slot.
        Assert.NotSame(screen, LoaderGame.loaderGame);
        Game.Away(300);
        LoaderGame.loaderGame.Quit();
        Engine.LoadPending();
        Engine.Frame();
        Assert.Equal("_Main", Engine.ActiveScene);
        Assert.InRange(BarManager.joyNow, 0.69f, 0.72f);
        Assert.Equal(gamer + 1, PlayerPrefs.GetInt("gamer"));
        // Quitting after five minutes away adds 1 to gamer and 12 to BarLevel, and joy rises from
        // 0.2 to about 0.7.
        Assert.Equal(xp + 12, PlayerPrefs.GetInt("BarLevel"));
        Game.NoErrors();
    }

    [Fact]
    public void TheRunnerScoresPicksCoinsStopsOnAnObstacleAndContinues()
    {
        LoaderGame screen = Open("GameRunner");
        var ball = Engine.Find<BallController>();
        var scroller = Engine.Find<Scroller>();
        // Begin starts the scrolling; after one frame the scroller's first child is kept so its
        // removal can be checked.
        scroller.Begin();
        Engine.Frame();
        Transform first = scroller.transform.GetChild(0);
        Engine.Run(10f);
        // A destroyed Unity object converts to false, so this checks the first piece is gone after
        // 10 seconds; between 2 and 4 pieces remain.
        Assert.False(first);
        Assert.InRange(scroller.transform.childCount, 2, 4);
        Assert.Equal("11", screen.scoreLabel.text);
        ball.Play();
        // Play gives the ball an upward velocity of 1.5.
        Assert.Equal(1.5f, ball.myRigidbody2D.velocity.y);
        Send(ball, "OnTriggerEnter2D", Touch("Sprite - Coins"));
        Assert.Equal("1", screen.coinsLabel.text);
        Send(ball, "OnTriggerEnter2D", Touch("Sprite - Obstacle"));
        Assert.True(screen.continueMenu.activeSelf);
        // Two seconds after the obstacle the score is still 11, because the run stops while the
        // continue menu is open.
        Engine.Run(2f);
        Assert.Equal("11", screen.scoreLabel.text);
        Send(screen.continueButton, "OnClick");
        Assert.False(screen.continueMenu.activeSelf);
        // Continuing clears every piece; 1.5 seconds later one new piece exists and the score has
        // gone from 11 to 13.
        Assert.Equal(0, scroller.transform.childCount);
        Engine.Run(1.5f);
        Assert.Equal(1, scroller.transform.childCount);
        Assert.Equal("13", screen.scoreLabel.text);
        Game.NoErrors();
    }

    [Fact]
    public void TheNinjaStickGrowsWhileHeldTipsOnReleaseAndTheStandsSlideOn()
    {
        LoaderGame screen = Open("GameNinja");
        var touch = Engine.Find<OnClick>();
        var stick = Engine.Find<StickController>();
        var spawner = Engine.Find<StandSpawner>();
        Engine.Frame();
        // No stand waits under pendingStand before the first move.
        Assert.Equal(0, spawner.pendingStand.transform.childCount);
        Send(touch, "OnPress", true);
        Engine.Run(1f);
        // Held for 1 second, the stick reaches a y scale of about 0.6.
        Assert.InRange(stick.transform.localScale.y, 0.59f, 0.61f);
        Send(touch, "OnPress", false);
        // Releasing tips the stick to -90 degrees around z.
        Assert.Equal(-90f, stick.rotator.transform.eulerAngles.z);
        Send(touch, "OnPress", true);
        // A second press after the release doesn't grow the stick again.
        Assert.False(stick.isScaling);
        screen.Score();
        GameObject current = spawner.currentStand, next = spawner.nextStand;
        spawner.MoveStands();
        // After MoveStands and 0.6 seconds, the current stand is destroyed, the next one sits at
        // the player's start x and a new stand waits under pendingStand; a press then grows a
        // stick again.
        Engine.Run(0.6f);
        Assert.False(current);
        Assert.Equal(PlayerController.originalPos.x, next.transform.position.x, 3);
        Assert.Equal(1, spawner.pendingStand.transform.childCount);
        Send(touch, "OnPress", true);
        Assert.True(stick.isScaling);
        Game.NoErrors();
    }

    [Fact]
    public void ARightMathAnswerScoresAndAWrongOneOpensTheContinueMenu()
    {
        LoaderGame screen = Open("GameMath");
        var manager = Engine.Find<MathGameManager>();
        // The question reads as numbers joined by " + ", so splitting and summing gives the right
        // answer: for "3 + 4" the button showing 7 is clicked.
        int sum = manager.questionLabel.text.Split(" + ").Sum(int.Parse);
        MathAnswerInGameButton[] buttons = manager.answerLabels.Select(l => l.GetComponent<MathAnswerInGameButton>()).ToArray();
        buttons.First(b => b.text.text == sum.ToString()).OnClicked();
        Assert.Equal("1", screen.scoreLabel.text);
        Assert.False(screen.continueMenu.activeSelf);
        sum = manager.questionLabel.text.Split(" + ").Sum(int.Parse);
        // Any button not showing the sum is wrong: the score stays at 1 and the continue menu
        // opens.
        buttons.First(b => b.text.text != sum.ToString()).OnClicked();
        Assert.Equal("1", screen.scoreLabel.text);
        Assert.True(screen.continueMenu.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void AColourItemGivesTwoCoinsAndABlockOfAnotherColourKills()
    {
        LoaderGame screen = Open("GameSea");
        // The GameSea button loads the scene named Game_Jump.
        Assert.Equal("Game_Jump", Engine.ActiveScene);
        var player = Engine.Find<CSGPlayer>();
        var item = Engine.Find<CSGItem>();
        CSGBlock[] blocks = Engine.FindObject("Section 0").GetComponentsInChildren<CSGBlock>();
        Send(item, "OnTriggerEnter2D", player.GetComponent<Collider2D>());
        // The colour item gives 2 coins and 1 point and is destroyed.
        Assert.Equal("2", screen.coinsLabel.text);
        Assert.Equal("1", screen.scoreLabel.text);
        Assert.False(item);
        Assert.Equal(5f, CSGGameController.CSGcontroller.sectionGap);
        // A block of the player's own colour lets it pass; a block of another colour sets the
        // static isDead and opens the continue menu.
        Send(blocks.First(b => b.colorIndex == player.colorIndex), "OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Assert.False(screen.continueMenu.activeSelf);
        Send(blocks.First(b => b.colorIndex != player.colorIndex), "OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Assert.True(CSGPlayer.isDead);
        Assert.True(screen.continueMenu.activeSelf);
        Engine.Run(5f);
        Assert.Null(Engine.FindObject("Section -15"));
        Game.NoErrors();
    }

    [Fact]
    public void ACommandAtANamedBlockReachesItAndABlockOfThePlayersColourLetsItPass()
    {
        Player player = Game.Home();
        // Each command names a component and method, then @ and the object that receives the call,
        // then the argument; wait 0.1 lets the jumper scene start before the blocks are touched.
        player.Run("Loader.GameJumper");
        player.Run("wait 0.1");
        player.Run("CSGBlock.OnTriggerEnter2D@Block1 Player");
        // Block1 lets the player pass, while Block2 kills it.
        Assert.False(CSGPlayer.isDead);
        player.Run("CSGBlock.OnTriggerEnter2D@Block2 Player");
        Assert.True(CSGPlayer.isDead);
        Game.NoErrors();
    }

    [Fact]
    public void ACandyNodeTurnsSolidWhenItLeavesTheCeilingAndAMatchIsKilled()
    {
        Open("GameCandy");
        PhysicNodeActivator[] nodes = Enumerable.Range(0, 3).Select(i => Engine.FindObject("Node" + i).GetComponent<PhysicNodeActivator>()).ToArray();
        // Leaving the ceiling turns node 0 solid and adds it to activatedNodes, while leaving
        // another node keeps node 1 a trigger.
        Send(nodes[0], "OnTriggerExit2D", Touch("Ceil"));
        Send(nodes[1], "OnTriggerExit2D", nodes[2].mCollider2D);
        Assert.False(nodes[0].mCollider2D.isTrigger);
        Assert.True(nodes[1].mCollider2D.isTrigger);
        Assert.Equal(new[] { nodes[0] }, CeilAndFloorControls.instance.activatedNodes);
        nodes[0].Blow(new Vector3(0f, 3f, 0f));
        Assert.Equal(3f, nodes[0].mRigidBody2D.velocity.y);
        // A match of the three nodes: Kill destroys them all and counts 3 in quantity, and the
        // longest move duration drops from 0.4 to 0.
        var match = new MatchNode(2, nodes.Select(n => n.GetComponent<Node>()).ToList());
        Assert.Equal(0.4f, match.GetMaxMoveDuration(), 3);
        match.Kill();
        Assert.All(nodes, n => Assert.False(n));
        Assert.Equal(3, match.quantity);
        Assert.Equal(0f, match.GetMaxMoveDuration());
        Game.NoErrors();
    }

    [Fact]
    public void EachGameSetsItsSoundsAndPlaysThem()
    {
        // Clears the record so only clips played by this test count.
        NGUITools.played.Clear();
        Open("GameRunner");
        Engine.Find<BallController>().Play();
        LoaderGame.loaderGame.ContinueMenu();
        Assert.True(Played("jump") && Played("timer"));
        Open("GameNinja");
        Send(Engine.Find<OnClick>(), "OnPress", true);
        Engine.Frame();
        Engine.Find<StandSpawner>().MoveStands();
        Assert.True(Played("stickGrow") && Played("platform"));
        Open("GameCandy");
        Engine.Find<Node>().Kill();
        Assert.True(Played("explosion"));
        Open("GameJumper");
        // The GameJumper button loads the scene named Game_Rocket; the record is cleared again, so
        // the coins clip must come from the item touch.
        Assert.Equal("Game_Rocket", Engine.ActiveScene);
        NGUITools.played.Clear();
        Send(Engine.Find<CSGItem>(), "OnTriggerEnter2D", Engine.Find<CSGPlayer>().GetComponent<Collider2D>());
        Assert.True(Played("coins"));
        Open("GameOrbit");
        // OrbitSound keeps the scene's instance in its static sound field.
        Assert.Same(Engine.Find<OrbitSound>(), OrbitSound.sound);
        Game.NoErrors();
    }

    [Fact]
    public void GameOverAddsTheCoinsTwiceWithTheDoublerAndSavesOnlyABetterScore()
    {
        // With a best of 2 and a 200-coin save, one point and one coin give 201 coins; the best
        // stays 2, no new-highscore mark shows, and a second GameOver adds nothing.
        LoaderGame screen = Open("GameStacker", () => PlayerPrefs.SetInt("Game_Stacker_BestScore", 2));
        screen.Score();
        screen.Coins();
        screen.GameOver();
        Assert.Equal(201, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Game_Stacker_BestScore"));
        Assert.False(screen.newHighscore.enabled);
        screen.GameOver();
        Assert.Equal(201, PlayerPrefs.GetInt("Coins"));

        // With the doubler set, CoinsBonus's 2 coins become 4, so 200 + 4 = 204, and 3 points beat
        // the best of 2.
        screen = Open("GameStacker", () => { PlayerPrefs.SetInt("Game_CoinX2", 1); PlayerPrefs.SetInt("Game_Stacker_BestScore", 2); });
        for (int i = 0; i < 3; i++) screen.Score();
        screen.CoinsBonus();
        screen.GameOver();
        Assert.Equal(204, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("4", screen.gameOverCoinsLabel.text);
        Assert.Equal(3, PlayerPrefs.GetInt("Game_Stacker_BestScore"));
        Assert.True(screen.newHighscore.enabled);
        Game.NoErrors();
    }

    [Fact]
    public void TheChallengeIsDoneOnlyWhenTheScoreLandsOnIt()
    {
        // With a challenge of 3, Challenge_Done turns to 1 only on the third point, and the score
        // of 3 is saved.
        LoaderGame screen = Open("GameOrbit", () => PlayerPrefs.SetInt("Game_Orbit_Challenge", 3));
        screen.Score();
        screen.Score();
        Assert.Equal(0, PlayerPrefs.GetInt("Challenge_Done"));
        screen.Score();
        Assert.Equal(1, PlayerPrefs.GetInt("Challenge_Done"));
        Assert.Equal(3, PlayerPrefs.GetInt("Game_Orbit_Score"));

        // The new save has no challenge of 3, so three points mark nothing.
        screen = Open("GameOrbit");
        for (int i = 0; i < 3; i++) screen.Score();
        Assert.Equal(0, PlayerPrefs.GetInt("Challenge_Done"));
        Game.NoErrors();
    }

    [Fact]
    public void TheCountdownEndsInGameOverUnlessAContinueComesAndAVideoContinueResumesOnce()
    {
        LoaderGame screen = Open("GameRunner");
        Engine.Find<Scroller>().Begin();
        Engine.Run(2f);
        // After 2 seconds of running, an obstacle opens the continue menu; a continue within 3
        // seconds avoids game over.
        Send(Engine.Find<BallController>(), "OnTriggerEnter2D", Touch("Sprite - Obstacle"));
        Engine.Run(3f);
        Send(screen.continueButton, "OnClick");
        Engine.Run(3f);
        Assert.False(screen.gameOverMenu.activeSelf);
        Send(Engine.Find<BallController>(), "OnTriggerEnter2D", Touch("Sprite - Obstacle"));
        int score = int.Parse(screen.scoreLabel.text);
        // VideoRewardContinue asks for a rewarded video, and HandleShowResult reports it as
        // watched. The run then resumes and scores 5 in the next 4.5 seconds without a game over.
        screen.VideoRewardContinue();
        Controller.HandleShowResult(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
        Engine.Run(4.5f);
        Assert.False(screen.gameOverMenu.activeSelf);
        Assert.Equal(score + 5, int.Parse(screen.scoreLabel.text));
        Game.NoErrors();
    }

    [Fact]
    public void AnInterstitialIsAskedForAfterEachGameOverAndAVideoResetsThePacing()
    {
        // adsTimer is static and keeps counting across tests, so it is reset first.
        LoaderGame.adsTimer = 0;
        LoaderGame screen = Open("GameMath");
        Engine.Reports.Clear();
        // Each ShowAds adds 1 to the pacing timer and loads an interstitial, but none of these six
        // calls shows one.
        for (int i = 0; i < 6; i++) screen.ShowAds();
        Assert.Equal(6, LoaderGame.adsTimer);
        Assert.Equal(6, Engine.Reports.Count(r => r == "ad load: interstitial video"));
        Assert.DoesNotContain(Engine.Reports, r => r.StartsWith("ad show"));
        screen.Restart();
        Engine.LoadPending();
        // GameOver also counts, taking the timer from 6 to 7, and a rewarded video sets it back to
        // 0.
        LoaderGame.loaderGame.GameOver();
        Assert.Equal(7, LoaderGame.adsTimer);
        LoaderGame.loaderGame.RewardVideo();
        Assert.Equal(0, LoaderGame.adsTimer);
        Game.NoErrors();
    }

    [Fact]
    public void ARestartStartsTheStickAndTheJumperAfresh()
    {
        LoaderGame screen = Open("GameNinja");
        // A press and release leave the stick unable to grow; after Restart a press grows it
        // again.
        Send(Engine.Find<OnClick>(), "OnPress", true);
        Send(Engine.Find<OnClick>(), "OnPress", false);
        screen.Restart();
        Engine.LoadPending();
        Send(Engine.Find<OnClick>(), "OnPress", true);
        Assert.True(Engine.Find<StickController>().isScaling);

        screen = Open("GameSea");
        // A block is touched before and after Restart; after the reload and one frame, the touch
        // still opens the continue menu.
        Send(Engine.Find<CSGBlock>(), "OnTriggerEnter2D", Engine.Find<CSGPlayer>().GetComponent<Collider2D>());
        screen.Restart();
        Engine.LoadPending();
        Engine.Frame();
        Send(Engine.Find<CSGBlock>(), "OnTriggerEnter2D", Engine.Find<CSGPlayer>().GetComponent<Collider2D>());
        Assert.True(LoaderGame.loaderGame.continueMenu.activeSelf);
        Game.NoErrors();
    }
}
