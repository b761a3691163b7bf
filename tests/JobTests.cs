/*
 * Drives each player-facing job of the game through the GameTest helpers: Run sends scripted
 * clicks, keys, presses, drags, hits and frame steps, Open loads a play mode, and the asserts read
 * scene names, UI texts, object scales and positions, PlayerPrefs and the printed log in Out or
 * Take. A panel, badge or block is read as shown when its x scale is 1 and hidden when it is 0.
 * Several tests seed PlayerPrefs before their first Run so that counters and saved scores start
 * from known values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

/// <summary>One short test for each job of ../shared/jobs.md, driven as a player drives it.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Checks the log from launch before any Run: the launch sound, the banner, exactly two ad
    /// loads (splitting on the phrase gives one more piece than it has matches), and sign-in
    /// printed before the leaderboard is created. The ShowInAd counter reads 0 after opening. After
    /// 30 frames, the background texture offset has moved on both axes.
    /// </summary>
    [Fact]
    public void OpeningTheGamePlaysTheSoundShowsAdsSignsInAndScrolls()
    {
        string opened = Out;
        Assert.Contains("[sound] LaunchSound plays", opened);
        Assert.Contains("[ad] banner YOUR_AD_UNIT_ID_2 shown", opened);
        Assert.Equal(2, opened.Split("an ad request has successfully loaded").Length - 1);
        Assert.True(opened.IndexOf("Sign-In Successfully") < opened.IndexOf("[game services] leaderboard LEADERBOARD1 created"));
        Assert.Contains("SHOW IN AD0", opened);
        Assert.Equal(0, PlayerPrefs.GetInt("ShowInAd", -1));
        Run("frames 30");
        Vector2 offset = Get<SpriteRenderer>("Background").material.mainTextureOffset;
        Assert.True(offset.x > 0 && offset.y > 0);
    }

    /// <summary>
    /// The HomeScene button on the launch screen opens 02_Game. Returning to 01_Launch must still
    /// leave exactly one AdManager. After a pending ShowInterAd of 4, opening mode 0 resets that
    /// counter to 0, hides the banner and starts with 20 swipes. The score scene shows the banner
    /// again.
    /// </summary>
    [Fact]
    public void PlayMode0OpensTheGameWithTwentySwipes()
    {
        Run("click Launch HomeScene");
        Assert.Equal("02_Game", Scene);
        Run("click LevelManager LoadLevel 01_Launch");
        Assert.Equal("01_Launch", Scene);
        PlayerPrefs.SetInt("ShowInterAd", 4);
        Run("frames 1");
        Assert.Single(Engine.Objects, o => o.name == "AdManager");
        Assert.Contains("[ad] banner YOUR_AD_UNIT_ID_2 shown", Take());
        Open("GameScene");
        Assert.Contains("[ad] banner YOUR_AD_UNIT_ID_2 hidden", Take());
        Assert.Equal(0, PlayerPrefs.GetInt("ShowInterAd", -1));
        Assert.Equal("02_Game", Scene);
        Assert.Equal("20", Text("Swipe count"));
        Run("click LevelManager ScoreScene");
        Assert.Equal("03_Score", Scene);
        Assert.Contains("[ad] banner YOUR_AD_UNIT_ID_2 shown", Out);
    }

    /// <summary>
    /// Mode 1 loads its own scene, 02_Game 1, and starts with 999 swipes against mode 0's 20.
    /// </summary>
    [Fact]
    public void PlayMode1OpensTheGameWith999Swipes()
    {
        Open("GameScene_1");
        Assert.Equal("02_Game 1", Scene);
        Assert.Equal("999", Text("Swipe count"));
    }

    /// <summary>
    /// Each tuple pairs a panel with its show and hide buttons. Escape with the options panel open
    /// only closes that panel. A second Escape with nothing open requests quit.
    /// </summary>
    [Fact]
    public void MenuPanelsShowAndHideAndEscapeQuits()
    {
        foreach (var (panel, show, hide) in new[] { ("Options panel", "OptionPanel", "CloseOptions"),
            ("Time game panel", "TimeGamePanel", "TimeGameCloseOptions"), ("Infinite game panel", "InfiniteGamePanel", "InfiniteGameCloseOptions") })
        {
            Run("click LevelManager " + show);
            Assert.Equal(1, Scale(panel).x);
            Run("click LevelManager " + hide);
            Assert.Equal(0, Scale(panel).x);
        }
        Run("click LevelManager OptionPanel", "key Escape");
        Assert.False(Engine.QuitRequested);
        Assert.Equal(0, Scale("Options panel").x);
        Run("key Escape");
        Assert.True(Engine.QuitRequested);
    }

    /// <summary>
    /// Mute toggles between volume 0 and 0.5 rather than back to 1, swapping the on and off icons.
    /// The last step shows that the button also works from the mode 1 scene.
    /// </summary>
    [Fact]
    public void MuteTurnsTheSoundOffAndBackToHalf()
    {
        Run("click LevelManager Mute");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, Scale("Volume on").x);
        Assert.Equal(1, Scale("Volume off").x);
        Run("click LevelManager Mute");
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(1, Scale("Volume on").x);
        Open("GameScene_1");
        Run("click LevelManager Mute");
        Assert.Equal(0, AudioListener.volume);
    }

    /// <summary>
    /// Each of the three link buttons must log its own url line.
    /// </summary>
    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Run("click LevelManager RateUs", "click LevelManager ContactUs", "click LevelManager GoProTime");
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.samplestudio.One_Block", Out);
        Assert.Contains("[url] https://samplestudio.example/contact", Out);
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.samplestudio.OneBlock", Out);
    }

    /// <summary>
    /// Seeds a score of 4 from mode 0, then visits the score scene twice. The second visit must
    /// leave a single GameServices object and print no new local-user sign-in. The leaderboard then
    /// reports 4 and its view is dismissed.
    /// </summary>
    [Fact]
    public void TheLeaderboardShowsTheReportedScores()
    {
        PlayerPrefs.SetString("Score", "4");
        PlayerPrefs.SetString("LastSceneLoaded", "02_Game");
        Take();
        // Take is called first so that the later DoesNotContain check only sees output from this
        // sequence.
        Run("click LevelManager ScoreScene", "frames 1", "key Escape", "frames 1");
        Assert.Single(Engine.Objects, o => o.name == "GameServices");
        Assert.DoesNotContain("Local user", Take());
        Run("click LevelManager ShowLeaderBoard");
        Assert.Contains("[game services] leaderboard LEADERBOARD1: 4", Out);
        Assert.Contains("Leaderboard view dismissed.", Out);
    }

    /// <summary>
    /// Buying before products are requested is refused. After the request, buy product 1 reaches
    /// the store but stays unpaid, so PURCHASED! never appears. Products[1] is the second listed
    /// product; once it is marked bought, buy product 2 stops at already purchased without any
    /// store call. Restore then reports zero transactions.
    /// </summary>
    [Fact]
    public void TheStoreLoadsProductsAndTheUnpaidStoreCompletesNoPurchase()
    {
        Run("click Buy product 1");
        Assert.Contains("No products to buy!", Take());
        Run("click Request products");
        Assert.Contains("BillingProduct: pro_time", Take());
        Run("click Buy product 1");
        string bought = Take();
        Assert.Contains("[store] purchase of remove_ads not completed: unpaid", bought);
        Assert.DoesNotContain("PURCHASED!", bought);
        NPBinding.Billing.MarkPurchasedForTest(NPSettings.Billing.Products[1]);
        Run("click Buy product 2");
        Assert.Contains("Item already purchased.", Out);
        Assert.DoesNotContain("[store]", Take());
        Run("click Restore purchases");
        Assert.Contains("Count of transaction information received = 0.", Out);
    }

    /// <summary>
    /// Showing before RequestRewardBasedVideo is refused. Once the request is made, the same call
    /// pays one reward and then closes the ad.
    /// </summary>
    [Fact]
    public void ARewardedVideoPlaysOnlyOnceLoaded()
    {
        Run("click AdManager ShowRewardedVideo");
        Assert.Contains("Rewarded ad video not loaded yet.", Take());
        Run("click AdManager RequestRewardBasedVideo", "click AdManager ShowRewardedVideo");
        Assert.Contains("User rewarded with: 1 reward", Out);
        Assert.Contains("the rewarded video ad is closed", Out);
    }

    /// <summary>
    /// Starting from ShowInAd 2 and ShowInterAd 1, the first score visit bumps ShowInAd to 3. It
    /// shows the interstitial, the default banner and banner 1. The second visit bumps ShowInAd to
    /// 4 but shows no interstitial.
    /// </summary>
    [Fact]
    public void TheScoreScreenShowsItsAdsAndTheInterstitialAtListedCounts()
    {
        PlayerPrefs.SetInt("ShowInAd", 2);
        PlayerPrefs.SetInt("ShowInterAd", 1);
        PlayerPrefs.SetString("Score", "0");
        Run("click LevelManager ScoreScene", "frames 1");
        Assert.Equal(3, PlayerPrefs.GetInt("ShowInAd"));
        string shown = Take();
        Assert.Contains("[ad] interstitial YOUR_AD_UNIT_ID_3 shown", shown);
        Assert.Contains("[ad] admob banner defaultBanner", shown);
        Assert.Contains("[ad] banner YOUR_AD_UNIT_ID_1 shown", shown);
        Run("key Escape", "frames 1", "click LevelManager ScoreScene", "frames 1");
        Assert.Equal(4, PlayerPrefs.GetInt("ShowInAd"));
        Assert.DoesNotContain("[ad] interstitial", Out);
    }

    /// <summary>
    /// A press at 540,100 is inside the swipe zone and costs one swipe, 20 to 19. Dragging to
    /// 700,300 moves 160 and 200 pixels, which is 1.6667 and 2.0833 world units. The paddle sits at
    /// the midpoint (x 0.8333), its length is the hypotenuse, about 2.668, and its rotated left
    /// vector is the unit direction (0.6247, 0.7809).
    /// </summary>
    [Fact]
    public void APressInTheZoneCostsASwipeAndDraggingDrawsThePaddle()
    {
        Open("GameScene");
        Run("press 540 100");
        Assert.Equal("19", Text("Swipe count"));
        Run("drag 700 300");
        Transform paddle = Find("Paddle(Clone)").transform;
        Near(0.8333, paddle.position.x);
        Near(-7.9167, paddle.position.y);
        Near(Math.Sqrt(1.6667 * 1.6667 + 2.0833 * 2.0833), Get<SpriteRenderer>("Paddle(Clone)").size.x);
        Vector3 along = paddle.rotation * Vector3.left;
        Near(1.6667 / 2.668, along.x);
        Near(2.0833 / 2.668, along.y);
        // A press at 540,500 is outside the zone. It plays the out-side sound, hides the paddle
        // and leaves the swipe count at 19.
        Run("release", "press 540 500");
        Assert.Contains("[sound] Out side sound plays", Out);
        Assert.Equal(0, paddle.localScale.x);
        Assert.Equal("19", Text("Swipe count"));
    }

    /// <summary>
    /// Hitting the target picks a new aim angle in degrees, Ball.Rndm, and shows the arrow tilted
    /// to it, whose up vector has x = -sin(aim). The next swipe launches the ball at speed 10 along
    /// that aim: for aim 0 the velocity is (0, -10), straight down. Launching hides the arrow
    /// again.
    /// </summary>
    [Fact]
    public void ReleasingLaunchesTheBallAtTheNewAim()
    {
        Open("GameScene");
        Hit("Target");
        float aim = Get<Ball>("Ball").Rndm;
        Assert.True(Get<SpriteRenderer>("arrow (1)").enabled);
        Near(-Math.Sin(aim * Math.PI / 180), (Find("arrow (1)").transform.rotation * Vector3.up).x);
        Swipe();
        Vector2 velocity = Get<Rigidbody2D>("Ball").velocity;
        Near(10 * Math.Sin(aim * Math.PI / 180), velocity.x);
        Near(-10 * Math.Cos(aim * Math.PI / 180), velocity.y);
        Assert.False(Get<SpriteRenderer>("arrow (1)").enabled);
    }

    /// <summary>
    /// GetMax logs the best saved score, 0 before play and 2 after. Two target hits set the score,
    /// level count and saved Score key to 2. The target shrinks only from the second hit on, so 7
    /// becomes 7 × 0.975 = 6.825 after two hits. It also moves into the band 8.25 to 9, and the
    /// swipe count reads 22.
    /// </summary>
    [Fact]
    public void HittingTheTargetScoresMovesAndShrinksIt()
    {
        Open("GameScene");
        Run("click LoadLevel GetMax");
        Assert.Contains("GetMax -> 0", Take());
        Hits("Target", 2);
        Assert.Equal("2", Text("Score"));
        Assert.Equal("2", Text("Level count"));
        Assert.Equal("2", PlayerPrefs.GetString("Score"));
        Near(7 * 0.975, Scale("Target").x);
        Assert.InRange(Position("Target").y, 8.25f, 9f);
        Assert.Equal("22", Text("Swipe count"));
        Run("click LoadLevel GetMax");
        Assert.Contains("GetMax -> 2", Out);
    }

    /// <summary>
    /// With swipes left, a killer only returns the ball to BallStart and play stays in 02_Game. The
    /// loop presses, capped at 40 presses, until the count reaches 0, and the next killer hit ends
    /// the run.
    /// </summary>
    [Fact]
    public void AKillerSendsTheBallBackAndEndsTheRunWithNoSwipesLeft()
    {
        Open("GameScene");
        Hits("Target", 10);
        Swipe();
        Hit("Killer block");
        Assert.Equal(BallStart, Position("Ball"));
        Assert.Equal("02_Game", Scene);
        for (int i = 0; i < 40 && Text("Swipe count") != "0"; i++) Run("press 540 100");
        Hit("Killer block");
        Assert.Equal("03_Score", Scene);
    }

    /// <summary>
    /// 120 frames after a swipe with nothing hit, the ball is lost. That opens the score scene,
    /// raises ShowInterAd to 1 and records 02_Game as the scene to return to.
    /// </summary>
    [Fact]
    public void ALostBallEndsTheRunAndCountsForTheInterstitial()
    {
        Open("GameScene");
        Swipe();
        Run("frames 120");
        Assert.Equal("03_Score", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("ShowInterAd"));
        Assert.Equal("02_Game", PlayerPrefs.GetString("LastSceneLoaded"));
    }

    /// <summary>
    /// Twenty in-zone presses use up mode 0's 20 swipes. One more press plays the out-side sound
    /// and ends the run.
    /// </summary>
    [Fact]
    public void WithNoSwipesLeftAPressIsRefusedAndTheRunEnds()
    {
        Open("GameScene");
        for (int i = 0; i < 20; i++) Run("press 540 100");
        Assert.Equal("0", Text("Swipe count"));
        Take();
        Run("press 540 100");
        Assert.Contains("[sound] Out side sound plays", Out);
        Assert.Equal("03_Score", Scene);
    }

    /// <summary>
    /// Escape pauses with timeScale 0. Unpause runs a countdown that the loop records, one entry
    /// per change, until time resumes or 300 frames pass; it must read 3, 2, 1, Go and then blank.
    /// </summary>
    [Fact]
    public void PauseResumeRestartQuitAndHome()
    {
        Open("GameScene");
        Hits("Target", 2);
        Run("key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Scale("Pause panel").x);
        Run("click LevelManager Unpause");
        var shown = new List<string> { Text("Count down") };
        for (int i = 0; i < 300 && Time.timeScale == 0; i++)
        {
            Run("frames 1");
            if (Text("Count down") != shown.Last()) shown.Add(Text("Count down"));
        }
        Assert.Equal(new[] { "3", "2", "1", "Go", "" }, shown);
        Assert.Equal(0, Scale("Count down").x);

        // Restart puts the score, the swipes, the target's size (7,2,1) and its position
        // (0,7.57,0) back and resumes time.
        Run("key Escape", "click LevelManager RestartGame");
        Assert.Equal("0", Text("Score"));
        Assert.Equal("20", Text("Swipe count"));
        Assert.Equal(new Vector3(7, 2, 1), Scale("Target"));
        Assert.Equal(new Vector3(0, 7.57f, 0), Position("Target"));
        Assert.Equal(1, Time.timeScale);

        // No closes the confirm panel and returns to the pause panel. Yes goes home with timeScale
        // back at 1, so a new game does not start frozen.
        Run("key Escape", "click LevelManager YesNo");
        Assert.Equal(1, Scale("Yes no panel").x);
        Run("click LevelManager No");
        Assert.Equal(0, Scale("Yes no panel").x);
        Assert.Equal(1, Scale("Pause panel").x);
        Run("click LevelManager YesNo", "click LevelManager Ysn_Yes");
        Assert.Equal("01_Launch", Scene);
        Assert.Equal(1, Time.timeScale);
        Open("GameScene");
        Run("click LevelManager HomeScene");
        Assert.Equal("01_Launch", Scene);
    }

    /// <summary>
    /// Each probe must take more than one value over 300 frames. This shows every moving, blinking
    /// and teleporting block, and the tutorial hint, changes on its own.
    /// </summary>
    [Fact]
    public void BlocksMoveBlinkAndHopAndHitPiecesAreReplaced()
    {
        Open("GameScene");
        var probes = new Dictionary<string, Func<object>>
        {
            ["moving target turns back"] = () => Get<MovingTarget>("Moving Target block").reverseMove,
            ["moving block travels"] = () => Position("Moving block"),
            ["moving killer travels"] = () => Position("Moving Killer block"),
            ["blinking target frame"] = () => Get<SpriteRenderer>("Blinking Target frame").enabled,
            ["blinking killer"] = () => Get<BoxCollider2D>("Blinking Killer block").enabled,
            ["blinking obstacle frame"] = () => Get<SpriteRenderer>("Obstacle frame").enabled,
            ["teleporting target hops"] = () => Position("Teleporting Target block"),
            ["tutorial hint"] = () => Get<SpriteRenderer>("Tutorial").enabled,
        };
        var seen = probes.ToDictionary(p => p.Key, p => new HashSet<object> { p.Value() });
        for (int i = 0; i < 300; i++)
        {
            Run("frames 1");
            foreach (var probe in probes) seen[probe.Key].Add(probe.Value());
        }
        Assert.All(seen, s => Assert.True(s.Value.Count > 1, s.Key));

        // A ball hitting the drawn paddle plays its sound, collapses the paddle to (0,1,1) and
        // clears the stored drag start.
        Run("press 540 100", "drag 700 300", "hit Paddle(Clone)");
        Assert.Contains("[sound] Paddle sound plays", Out);
        Assert.Equal(new Vector3(0, 1, 1), Scale("Paddle(Clone)"));
        Assert.Equal(Vector3.zero, Get<PaddleControls>("Controls").mousePosStart);

        // The hit test block is replaced by a clone placed within x -5.5 to 5.5 and y -3 to 7.
        Run("hit Test block");
        Assert.Null(UnityEngine.GameObject.Find("Test block"));
        Vector3 copy = Position("Test block(Clone)");
        Assert.InRange(copy.x, -5.5f, 5.5f);
        Assert.InRange(copy.y, -3, 7);
    }

    /// <summary>
    /// Mode 1 keeps its best under GetMax too, and saves its score under Score1. A swipe costs one
    /// and a target hit gives one back, 999 to 998 to 999. A lost ball plays the game-over sound
    /// but only resets the ball, staying in 02_Game 1. Escape still pauses.
    /// </summary>
    [Fact]
    public void Mode1PlaysTheSameAndALostBallOnlyRestartsTheShot()
    {
        Open("GameScene_1");
        Run("click LoadLevel GetMax");
        Assert.Contains("GetMax -> 0", Out);
        Swipe();
        Assert.Equal("998", Text("Swipe count"));
        Hit("Target");
        Assert.Equal("1", Text("Score"));
        Assert.Equal("1", PlayerPrefs.GetString("Score1"));
        Assert.Equal("999", Text("Swipe count"));
        Swipe();
        Run("frames 120");
        Assert.Contains("[sound] Game over sound plays", Out);
        Assert.Equal("02_Game 1", Scene);
        Assert.Equal(BallStart, Position("Ball"));
        Run("key Escape");
        Assert.Equal(0, Time.timeScale);
    }

    /// <summary>
    /// With a stored best of 2, a run of 3 ends with both texts at 3. It also shows the New best
    /// badge, plays its sound, reports 3 and saves it. The mode 1 texts stay hidden.
    /// </summary>
    [Fact]
    public void TheScoreScreenShowsANewBestWithBadgeSoundAndReport()
    {
        Open("GameScene");
        PlayerPrefs.SetInt("BestScore", 2);
        Hits("Target", 3);
        Swipe();
        Run("frames 120");
        Assert.Equal("03_Score", Scene);
        Assert.Equal("3", Text("Score text"));
        Assert.Equal("3", Text("Best score text"));
        Assert.Equal(1, Scale("New best").x);
        Assert.Contains("[sound] Best score sound plays", Out);
        Assert.Contains("New score= 3.", Out);
        Assert.Equal(3, PlayerPrefs.GetInt("BestScore"));
        Assert.Equal(0, Scale("Score1 text").x);
        Assert.Equal(0, Scale("Best score1 text").x);
    }

    /// <summary>
    /// Both LoadLastScene and LoadScene2 reopen 02_Game from the score screen, while Escape there
    /// goes to 01_Launch.
    /// </summary>
    [Fact]
    public void PlayAgainReopensTheModeAndEscapeGoesHome()
    {
        Open("GameScene");
        Swipe();
        Run("frames 120", "click LastLoadScene LoadLastScene");
        Assert.Equal("02_Game", Scene);
        Run("frames 1", "click LevelManager ScoreScene", "frames 1", "click LastLoadScene LoadScene2");
        Assert.Equal("02_Game", Scene);
        Run("frames 1", "click LevelManager ScoreScene", "frames 1", "key Escape");
        Assert.Equal("01_Launch", Scene);
    }
}
