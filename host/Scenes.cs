/*
 * Register gives Engine a build index and a builder for each scene name. Engine.Load later drops
 * the previous scene's unkept objects, runs that builder, and sends Awake to every object the
 * builder added. Each builder starts with BuildShared, creates objects through the small Make,
 * Sprite, Block and Panel helpers, and wires scripts with Set, which writes public fields by name
 * from an anonymous object. BuildGame serves both game scenes and picks the Game1 script variants
 * when its flag is set. Engine.Frame starts and updates scripts in object order, so the creation
 * order here is also the order in which scripts run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

/// <summary>
/// Builds the game's four scenes in code, from the real scripts, with the inspector values that
/// ../shared/scenes.md gives. Objects are created in update order.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These names are the keys RegisterScene stores and Engine.Load looks up, and Engine.SceneName
    /// maps each build index given in Register back to one of them.
    /// </summary>
    public const string Launch = "01_Launch";
    public const string Game = "02_Game";
    public const string Game1 = "02_Game 1";
    public const string Score = "03_Score";

    /// <summary>
    /// Reassigned by every BuildShared, so each scene's scripts get the particle made for that
    /// scene. Because it is a prefab, it stays out of Engine.Objects and is neither updated nor
    /// listed by show.
    /// </summary>
    static ParticleSystem particle;

    public static void Register()
    {
        // The 1080x1920 portrait screen matches the Canvas size set in BuildShared.
        Engine.SetScreen(1080, 1920);
        Engine.RegisterScene(Launch, 0, BuildLaunch);
        // The lambdas fix the mode flag, since RegisterScene takes a parameterless Action.
        Engine.RegisterScene(Game, 1, () => BuildGame(false));
        Engine.RegisterScene(Game1, 2, () => BuildGame(true));
        Engine.RegisterScene(Score, 3, BuildScore);
    }

    static void BuildShared()
    {
        // An orthographicSize of 10 shows 10 units above and below centre. On a 1080x1920 screen
        // that is 10 × 1080 / 1920 = 5.625 units to each side, which is where BuildGame puts the
        // side walls (x ±5.6) and the upper wall (y 10).
        Camera camera = Make("Main Camera", 0, 0).AddComponent<Camera>();
        camera.orthographicSize = 10;
        camera.transform.position = new Vector3(0, 0, -10);
        new GameObject("Canvas").AddComponent<RectTransform>().sizeDelta = new Vector2(1080, 1920);
        particle = Engine.Prefab(new GameObject("Particle")).AddComponent<ParticleSystem>();
    }

    static void BuildLaunch()
    {
        BuildShared();
        new GameObject("AdManager").AddComponent<BanerAdLaunch>();
        new GameObject("GameServices").AddComponent<LogicLeaderboards>();
        new GameObject("ControlAd").AddComponent<ControlAd>();
        new GameObject("ManageAd").AddComponent<ManageAd>();
        GameObject background = Sprite("Background", 0, 0);
        // A misspelt field name throws in Set while the scene is being built, before any Awake is
        // sent.
        Set(background.AddComponent<OffsetBackground>(), new { OffsetSpeedX = 0.01f, OffsetSpeedY = 0.02f });
        GameObject launchSound = new GameObject("LaunchSound");
        // The AudioSource sits on the same object as the LaunchSound script that receives it.
        launchSound.AddComponent<LaunchSound>().LaunchSnd = launchSound.AddComponent<AudioSource>();
        new GameObject("Launch").AddComponent<LaunchScene>();
        // A scale of 0 hides a panel without disabling it.
        GameObject options = Panel("Options panel", 0);
        GameObject timeGame = Panel("Time game panel", 0);
        GameObject infiniteGame = Panel("Infinite game panel", 0);
        var panels = MenuPanels();
        // The launch Ball has a Rigidbody2D but no sprite or collider, and its zero scale hides
        // it. Engine.Frame still moves it by its velocity while it is awake.
        GameObject ball = Make("Ball", 0, -0.75f);
        ball.AddComponent<Rigidbody2D>();
        ball.transform.localScale = Vector3.zero;
        GameObject arrow = Sprite("arrow (1)", 0, -1.9f);
        arrow.transform.localScale = Vector3.zero;
        // Each panels.X member projects the tuple element's name as the property name, so
        // MenuPanels names its elements after the level manager fields.
        Set(new GameObject("LevelManager").AddComponent<LevelManager>(), new
        {
            LanchOptions = options, TimeGame = timeGame, InfiniteGame = infiniteGame, Ball = ball, Arrow = arrow,
            panels.VolOn, panels.VolOff, panels.Imag1, panels.Imag2, panels.paus, panels.yn, panels.YsN, panels.CountDown
        });
        // Quit gets the same options panel that LevelManager receives as LanchOptions.
        new GameObject("Quit").AddComponent<Quit>().LaunchOptions = options;
        Set(new GameObject("Billing").AddComponent<LogicBilling>(), new
        {
            requestProductsBtn = Button("Request products"), buyProduct_1_Btn = Button("Buy product 1"),
            buyProduct_2_Btn = Button("Buy product 2"), restorePurchasesBtn = Button("Restore purchases")
        });
        // The product list is assigned on every build of the launch scene, replacing any earlier
        // list.
        NPSettings.Billing.Products = new[] { new BillingProduct("remove_ads", "Remove ads"), new BillingProduct("pro_time", "Time game") };
    }

    /// <summary>
    /// mode1 is true only for "02_Game 1". It picks Game1Ball, Game1PaddleControls,
    /// Game1SwipeCount, Game1LevelManager, Game1BackButton and Game1LoadLevel in place of their
    /// plain counterparts.
    /// </summary>
    static void BuildGame(bool mode1)
    {
        BuildShared();
        AudioSource paddleSound = Sound("Paddle sound"), outSideSound = Sound("Out side sound"), ballHitSound = Sound("Ball hit sound"),
            boundarySound = Sound("Boundary sound"), targetSound = Sound("Target sound"), destroySound = Sound("Ball destroy sound"),
            gameOverSound = Sound("Game over sound");

        // Paddle_Zone is as wide as the screen and 400 tall.
        new GameObject("Paddle_Zone").AddComponent<RectTransform>().sizeDelta = new Vector2(1080, 400);
        GameObject ball = Sprite("Ball", 0, -0.75f);
        ball.AddComponent<Rigidbody2D>();
        // Held as MonoBehaviour so either variant can pass to Set, which looks up fields on the
        // runtime type.
        MonoBehaviour ballScript = mode1 ? ball.AddComponent<Game1Ball>() : ball.AddComponent<Ball>();
        GameObject arrow = Sprite("arrow (1)", 0, -1.9f);
        GameObject controls = new GameObject("Controls");
        PaddleControls paddleControls = controls.AddComponent<PaddleControls>();
        Game1PaddleControls game1PaddleControls = controls.AddComponent<Game1PaddleControls>();
        // Both control scripts exist, but Engine.Frame starts and updates only enabled scripts, so
        // the disabled one gets no Start or Update while it stays disabled.
        paddleControls.enabled = !mode1;
        game1PaddleControls.enabled = mode1;
        // The Paddle is a prefab kept out of the scene, and its script gets the shared particle.
        GameObject paddle = Engine.Prefab(Block("Paddle", 0, 0));
        paddle.AddComponent<Paddle>().brickParticle = particle;
        GameObject tutorial = Block("Tutorial", 0, -3);
        tutorial.AddComponent<Blinking>();

        // Scaled 7 by 2 with a BoxCollider2D, the Target counts as solid for Engine.Collide. An x
        // scale of 0 would make hit report that it cannot be hit.
        GameObject target = Block("Target", 0, 7.57f);
        target.transform.localScale = new Vector3(7, 2, 1);
        Brick brick = target.AddComponent<Brick>();
        GameObject killerBlock = Block("Killer block", 0, 3);
        KillerBlock killer = killerBlock.AddComponent<KillerBlock>();
        GameObject movingTargetBlock = Block("Moving Target block", 0, 8);
        MovingTarget movingTarget = movingTargetBlock.AddComponent<MovingTarget>();
        GameObject movingBlock = Block("Moving block", 0, 4);
        MovingObstacle movingObstacle = movingBlock.AddComponent<MovingObstacle>();
        GameObject movingKillerBlock = Block("Moving Killer block", 0, 5);
        MovingKiller movingKiller = movingKillerBlock.AddComponent<MovingKiller>();
        GameObject obstacle = Engine.Prefab(Block("Obstacle block", 0, 0));
        // The trailing space is part of the name, here and in "Teleporting Target block ".
        // Commands.Find still matches either name typed without the space.
        GameObject blinkTarget = Block("Blinking Target block ", 0, 8.5f);
        // Each frame is a plain sprite with no collider, placed at its block's position.
        GameObject blinkFrame = Sprite("Blinking Target frame", 0, 8.5f);
        BlinkingTarget blinkingTarget = blinkTarget.AddComponent<BlinkingTarget>();
        GameObject blinkKillerBlock = Block("Blinking Killer block", 0, 7);
        GameObject killerFrame = Sprite("Killer frame", 0, 7);
        BlinkingKiller blinkingKiller = blinkKillerBlock.AddComponent<BlinkingKiller>();
        GameObject blinkObstacleBlock = Block("Blinking Obstacle block", 0, 6.2f);
        GameObject obstacleFrame = Sprite("Obstacle frame", 0, 6.2f);
        BlinkingObstacle blinkingObstacle = blinkObstacleBlock.AddComponent<BlinkingObstacle>();
        GameObject teleportBlock = Block("Teleporting Target block ", 0, 8.5f);
        TeleportingTarget teleporting = teleportBlock.AddComponent<TeleportingTarget>();
        // Both destinations share one name and sit at x ±2.27, y 8.5, so a lookup by name returns
        // only one of them.
        Set(teleporting, new
        {
            spawnVr = 3, timewait = 2f, TrgSnd = targetSound, brickParticle = particle,
            teldest = Make("Teleport destination", -2.27f, 8.5f).transform, teldestend = Make("Teleport destination", 2.27f, 8.5f).transform
        });
        // The left and right walls are 0.2 wide and 20 tall at x ±5.6. The upper wall spans 11 at
        // y 10.
        Block("Boundary_Left", -5.6f, 0).transform.localScale = new Vector3(0.2f, 20, 1);
        Block("Boundary_Right", 5.6f, 0).transform.localScale = new Vector3(0.2f, 20, 1);
        Block("Boundary_Upper", 0, 10).transform.localScale = new Vector3(11, 0.2f, 1);
        // The prefab's TestObj refers to itself, and the scene block at y 1 refers to that prefab.
        GameObject testPrefab = Engine.Prefab(Block("Test block", 0, 0));
        testPrefab.AddComponent<TestBlock>().TestObj = testPrefab;
        Block("Test block", 0, 1).AddComponent<TestBlock>().TestObj = testPrefab;

        // The blocks are wired once every sound, frame and the particle exist. Engine.Load sends
        // Awake only after the whole build, so every script sees these values from its first
        // message.
        Set(brick, new { brickParticle = particle, TrgSnd = targetSound });
        Set(killer, new { brickParticle = particle, BallDstrSnd = destroySound });
        Set(movingTarget, new { speed = 2f, brickParticle = particle, TrgSnd = targetSound });
        Set(movingObstacle, new { speed = 2f, BallHitSnd = ballHitSound });
        Set(movingKiller, new { speed = 2f, brickParticle = particle, BallDstrSnd = destroySound });
        Set(blinkingTarget, new { Frame = blinkFrame, TrgSnd = targetSound, brickParticle = particle });
        Set(blinkingKiller, new { Frame = killerFrame, BallDstrSnd = destroySound, brickParticle = particle });
        Set(blinkingObstacle, new { Frame = obstacleFrame, BallHitSnd = ballHitSound });

        Text levelCount = Label("Level count"), hitTarget = Label("Hit target"), score = Label("Score"), bestScore = Label("Best score");
        Text swipeCount = Label("Swipe count");
        MonoBehaviour swipes = mode1 ? swipeCount.gameObject.AddComponent<Game1SwipeCount>() : swipeCount.gameObject.AddComponent<SwipeCount>();
        var panels = MenuPanels();
        // The Time and Infinite panels are built hidden but wired to nothing in this scene.
        GameObject options = Panel("Options panel", 0);
        Panel("Time game panel", 0);
        Panel("Infinite game panel", 0);
        // Options is a prefab with no components, handed to the level manager as its Options
        // field.
        GameObject optionsPrefab = Engine.Prefab(new GameObject("Options"));

        GameObject levelManagerObject = new GameObject("LevelManager");
        MonoBehaviour levelManager = mode1 ? levelManagerObject.AddComponent<Game1LevelManager>() : levelManagerObject.AddComponent<LevelManager>();
        Set(levelManager, new
        {
            Options = optionsPrefab, LanchOptions = options, Ball = ball, Arrow = arrow, BallAction = ballScript,
            panels.VolOn, panels.VolOff, panels.Imag1, panels.Imag2, panels.paus, panels.yn, panels.YsN, panels.CountDown
        });
        // Set throws on any name the script lacks, so the target fields go only to the plain
        // LevelManager.
        if (!mode1)
        {
            Set(levelManager, new { Brick = brick, MovingTarget = movingTarget, BlinkingTarget = blinkingTarget, TeleportingTarget = teleporting });
        }
        GameObject backButton = new GameObject("BackButton");
        MonoBehaviour back = mode1 ? backButton.AddComponent<Game1BackButton>() : backButton.AddComponent<BackButton>();
        // FieldInfo.SetValue throws ArgumentException if the field's type cannot hold the value,
        // so LvlMng must accept the level manager of the same mode.
        Set(back, new { LvlMng = levelManager });

        MonoBehaviour controlScript = mode1 ? game1PaddleControls : paddleControls;
        Set(controlScript, new
        {
            paddle, Tutorial = tutorial, BlkTg = blinkingTarget, TrgBlock = brick, MvTrg = movingTarget, TlpTrg = teleporting,
            LvlMng = levelManager, OutSideSnd = outSideSound
        });
        // The cast holds only when mode1 is false, because back is then a BackButton.
        if (!mode1) paddleControls.BackBttn = (BackButton)back;
        Set(swipes, new { Pc = controlScript, text = swipeCount });
        Set(ballScript, new
        {
            BallSpeed = 10f, Arrow = arrow, Trg = brick, BlkTrg = blinkingTarget, Kb = killer, Mvkil = movingKiller, MvTrg = movingTarget,
            BlkKl = blinkingKiller, TlpTrg = teleporting, Pc = controlScript, PdlSnd = paddleSound, OutSideSnd = outSideSound,
            BallHitSnd = ballHitSound, BoundarySnd = boundarySound
        });

        GameObject loadLevel = new GameObject("LoadLevel");
        // NotHitTarget = 0 arrives as a boxed int, so that field must take an int.
        Set(mode1 ? loadLevel.AddComponent<Game1LoadLevel>() : loadLevel.AddComponent<LoadLevel>(), new
        {
            Target = target, PControls = controls, MovingTarget = movingTargetBlock, Block1 = movingBlock, Block2 = obstacle,
            LevelcountText = levelCount, HitTarget = hitTarget, Score = score, BestScore = bestScore, Block4 = blinkKillerBlock,
            Ball = ball, MovingKiller = movingKillerBlock, BlinkOB = blinkObstacleBlock, TelepTrg = teleportBlock, BlinkTarget = blinkTarget,
            BlinkFrame = blinkFrame, ObstacleFrame = obstacleFrame, KillerFrame = killerFrame, KillerBlock = killerBlock,
            Pc = controlScript, Ballbeh = ballScript, MovingBlock = movingObstacle, MvTrg = movingTarget, BrickTarget = brick,
            KlBlc = killer, MvKiller = movingKiller, BlkOb = blinkingObstacle, BlkKl = blinkingKiller, TlpTrg = teleporting,
            BlkTg = blinkingTarget, Lm = levelManager, GameOverSnd = gameOverSound, NotHitTarget = 0
        });
    }

    /// <summary>
    /// The score scene makes both score scripts and both best-score scripts. Each one also gets the
    /// other mode's text: G1MaxScore, G1Score, Scr or BestScore.
    /// </summary>
    static void BuildScore()
    {
        BuildShared();
        AudioSource scoreSound = Sound("Score sound"), bestScoreSound = Sound("Best score sound");
        Text scoreText = Label("Score text"), bestText = Label("Best score text"), score1Text = Label("Score1 text"), best1Text = Label("Best score1 text");
        Image newBest = new GameObject("New best").AddComponent<Image>();
        Set(new GameObject("BestScore").AddComponent<BestScore>(), new { MaxScore = bestText, G1MaxScore = best1Text });
        Set(new GameObject("Score").AddComponent<Score>(), new
        {
            ScoreText = scoreText, MaxScore = bestText, G1Score = score1Text, NewBestScore = newBest, ScoreSnd = scoreSound, BestScoreSnd = bestScoreSound
        });
        Set(new GameObject("Game1BestScore").AddComponent<Game1BestScore>(), new { MaxScore = best1Text, BestScore = bestText });
        Set(new GameObject("Game1Score").AddComponent<Game1Score>(), new
        {
            ScoreText = score1Text, MaxScore = best1Text, Scr = scoreText, ScoreSnd = scoreSound, BestScoreSnd = bestScoreSound
        });
        // These objects get no fields set here.
        new GameObject("LastLoadScene").AddComponent<LastLoadScene>();
        new GameObject("GotoLaunch").AddComponent<GotoLaunch_1>();
        new GameObject("BannerAd").AddComponent<BannerAdScore>();
        new GameObject("ManageInterAd").AddComponent<ManageInterAd>();
        new GameObject("AdRemove").AddComponent<AdRemove>();
    }

    /// <summary>The panels that LevelManager and Game1LevelManager hide in Start, named for their fields.</summary>
    static (GameObject VolOn, GameObject VolOff, GameObject Imag1, GameObject Imag2, GameObject paus, GameObject yn, GameObject YsN, Text CountDown) MenuPanels()
    {
        // Only "Volume on" starts at scale 1. The other panels start hidden at scale 0, and Count
        // down is a Text label rather than a panel.
        return (Panel("Volume on", 1), Panel("Volume off", 0), Panel("Image 1", 0), Panel("Image 2", 0), Panel("Pause panel", 0),
            Panel("Yes no panel", 0), Panel("Ysn panel", 0), Label("Count down"));
    }

    /// <summary>
    /// Objects sit at z 0, in front of the camera at z -10.
    /// </summary>
    static GameObject Make(string name, float x, float y)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject;
    }

    static GameObject Sprite(string name, float x, float y)
    {
        GameObject gameObject = Make(name, x, y);
        gameObject.AddComponent<SpriteRenderer>();
        return gameObject;
    }

    /// <summary>
    /// Adds a BoxCollider2D on top of a sprite. Engine.Collide treats the block as solid while the
    /// collider is enabled and the x scale is nonzero.
    /// </summary>
    static GameObject Block(string name, float x, float y)
    {
        GameObject gameObject = Sprite(name, x, y);
        gameObject.AddComponent<BoxCollider2D>();
        return gameObject;
    }

    static GameObject Panel(string name, float scale)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.localScale = new Vector3(scale, scale, scale);
        return gameObject;
    }

    static Text Label(string name) { return new GameObject(name).AddComponent<Text>(); }

    static Button Button(string name) { return new GameObject(name).AddComponent<Button>(); }

    static AudioSource Sound(string name) { return new GameObject(name).AddComponent<AudioSource>(); }

    /// <summary>Sets a script's fields by name, as the inspector does; every name must be a field of the script.</summary>
    static void Set(MonoBehaviour script, object values)
    {
        // Reads each property of the anonymous object, whose names come from its initializer.
        foreach (var property in values.GetType().GetProperties())
        {
            // GetField with no flags finds only public fields, inherited ones included. A missing
            // name throws with the script's type name, as in "Ball has no field Speed".
            var field = script.GetType().GetField(property.Name) ?? throw new ArgumentException(script.GetType().Name + " has no field " + property.Name);
            field.SetValue(script, property.GetValue(values));
        }
    }
}
