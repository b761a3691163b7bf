/*
 * Runs stage progression for a ball-and-paddle game. On every frame it polls hit flags on the
 * target and killer components and, when a target is hit, rebuilds the playfield for the next shot
 * based on the running hit counts. The static target gives way to a moving target at
 * BrickTarget.count 20, then to a blinking target at MvTrg.count 20, then to a teleporting target
 * at BlkTg.count 30. Obstacles enter at set counts, are placed at random inside fixed height
 * bands, and are resized by per-kind counters (the *_ELN fields). Each handled hit resets paddle
 * and ball, then writes the combined score to both labels, to PlayerPrefs under Score1, and to
 * ScoreList, which GetMax scans. Killer hits, a restart request from Lm, and the ball dropping
 * below y −12 each take their own path, and every flag is cleared here after it is checked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game1LoadLevel : MonoBehaviour
{

    /// <summary>
    /// Static target, the first thing the ball must hit. Update shrinks it and moves it around the
    /// top band on each hit, zeroes its width at 20 hits, and only Restart gives it a width again.
    /// </summary>
    public GameObject Target;
    public GameObject PControls;
    /// <summary>
    /// These GameObjects are brought in and out of play purely through their x scale. Width 0 keeps
    /// them out until their stage begins, a positive width brings them in, and Restart sets them
    /// back to 0.
    /// </summary>
    public GameObject MovingTarget;
    public GameObject Block1;
    public GameObject Block2;
    /// <summary>
    /// LevelcountText and Score always receive the same string at the same moment. Score's text is
    /// also what gets saved under Score1.
    /// </summary>
    public UnityEngine.UI.Text LevelcountText;
    /// <summary>
    /// Disabled on the first static-target hit and not enabled again by this class.
    /// </summary>
    public UnityEngine.UI.Text HitTarget;
    public UnityEngine.UI.Text Score;
    public UnityEngine.UI.Text BestScore;
    public GameObject Block4;
    /// <summary>
    /// Its position is checked every frame against y −12, and it is put back at (0, −0.75, 0) with
    /// zero velocity after every handled event.
    /// </summary>
    public GameObject Ball;
    public GameObject MovingKiller;
    public GameObject BlinkOB;
    public GameObject TelepTrg;
    public GameObject BlinkTarget;
    public GameObject BlinkFrame;
    public GameObject ObstacleFrame;
    public GameObject KillerFrame;
    public GameObject KillerBlock;

    /// <summary>
    /// Pc, BrickTarget, KlBlc, MvTrg, MvKiller, BlkTg, BlkKl, TlpTrg and Lm are dereferenced on
    /// every frame in Update, so each must be assigned or Update throws. MovingBlock, BlkOb and
    /// Ballbeh are used only inside event branches.
    /// </summary>
    public Game1PaddleControls Pc;
    public Game1Ball Ballbeh;
    public MovingObstacle MovingBlock;
    public MovingTarget MvTrg;
    public Brick BrickTarget;
    public KillerBlock KlBlc;
    public MovingKiller MvKiller;
    public BlinkingObstacle BlkOb;
    public BlinkingKiller BlkKl;
    public TeleportingTarget TlpTrg;
    public BlinkingTarget BlkTg;
    public Game1LevelManager Lm;

    BoxCollider2D TargetboxCollider2D;
    SpriteRenderer TargetspriteRenderer;
    BoxCollider2D Block1boxCollider2D;
    SpriteRenderer Block1spriteRenderer;
    BoxCollider2D Block2boxCollider2D;
    SpriteRenderer Block2spriteRenderer;
    BoxCollider2D Block3boxCollider2D;
    SpriteRenderer Block3spriteRenderer;
    BoxCollider2D BlinkingboxCollider2D;
    SpriteRenderer BlinkingspriteRenderer;
    SpriteRenderer BlinkFrameRenderer;
    SpriteRenderer ObstacleFrameRenderer;
    Vector3 MTpos1 = new Vector3();
    SpriteRenderer ArrowSR;
    Rigidbody2D Ballrig2D;

    /// <summary>
    /// Per-kind stage counters, each raised by its own trigger and used as n in a size factor.
    /// Target widths use 1 + (1 − n)·0.025, obstacle widths use 1 + n·0.05 on entry and 1 + n·0.015
    /// per later hit. Restart sets all of them back to 0.
    /// </summary>
    int ELN = 0;
    int KB_ELN = 0;
    int OB_ELN = 0;
    int MT_ELN = 0;
    int MB_ELN = 0;
    int MK_ELN = 0;
    int BLT_ELN = 0;
    int BLK_ELN = 0;
    int BLO_ELN = 0;
    int TET_ELN = 0;
    float TargetScaling;
    int Level;
    Vector3 KillerBlockPos;
    Vector3 KillerBlockScale;
    Vector3 TgPos1;
    Vector3 BlkTgScale1;

    Vector3 position;
    public bool ChangeLevel;
    Vector3 TargetScale;
    Vector3 Block2pos;
    Vector3 Block2Scale;
    Vector3 MoveTrgpos2k;

    public int Targetcount;
    /// <summary>
    /// Combined scores for the later stages. Each adds the counts of every stage reached so far, so
    /// the score keeps rising across stage changes.
    /// </summary>
    public int MovingTrgCount;
    public int BlinkTrgcount;
    public int Killercount;
    public int Blinkingcount;
    public int Telepcount;

    public bool NewLevel;
    public bool Pause;

    /// <summary>
    /// Played when the ball falls below y −12.
    /// </summary>
    public AudioSource GameOverSnd;

    /// <summary>
    /// Written only by GetMax, and stays 0 until GetMax finds an entry in ScoreList.
    /// </summary>
    public int max;
    public int HScore;

    /// <summary>
    /// Displayed and saved as the score while BrickTarget.count is 0. It is not assigned anywhere
    /// in this class.
    /// </summary>
    public int NotHitTarget;

    /// <summary>
    /// Every handled target hit appends the score shown at that moment. The list only grows,
    /// because Restart does not clear it.
    /// </summary>
    List<int> ScoreList;



    // Start is called before the first frame update
    void Start()
    {
        // Components are fetched once here rather than every frame. Update uses the cached
        // Rigidbody2D through Ballrig2D to stop the ball on each reset.
        TargetboxCollider2D = Target.GetComponent<BoxCollider2D>();
        TargetspriteRenderer = Target.GetComponent<SpriteRenderer>();
        Block1boxCollider2D = Block1.GetComponent<BoxCollider2D>();
        Block1spriteRenderer = Block1.GetComponent<SpriteRenderer>();
        Block2boxCollider2D = Block2.GetComponent<BoxCollider2D>();
        Block2spriteRenderer = Block2.GetComponent<SpriteRenderer>();
        BlinkingboxCollider2D = BlinkTarget.GetComponent<BoxCollider2D>();
        BlinkingspriteRenderer = BlinkTarget.GetComponent<SpriteRenderer>();
        BlinkFrameRenderer = BlinkFrame.GetComponent<SpriteRenderer>();
        ObstacleFrameRenderer = ObstacleFrame.GetComponent<SpriteRenderer>();
        // The list must exist before the first hit appends to it and before GetMax sorts it. A
        // GetMax call made before Start would find ScoreList null.
        ScoreList = new List<int>();
        Ballrig2D = Ball.GetComponent<Rigidbody2D>();

        // From here on the Block2 field refers to a clone placed at the origin, so every later
        // scale and position change for Block2 acts on that clone. The collider and renderer
        // cached a few lines earlier belong to the object it was cloned from.
        Block2 = Instantiate(Block2, Vector3.zero, Quaternion.identity);
        // Zero width keeps each obstacle and later-stage target out of play until its count
        // threshold is reached. Target is left at the scale it has in the scene, so it is the only
        // object in play at the start.
        Block2.transform.localScale = new Vector3(0f, 1f, 1f);
        Block1.transform.localScale = new Vector3(0f, 1f, 1f);
        KillerBlock.transform.localScale = new Vector3(0f, 1f, 1f);
        Block4.transform.localScale = new Vector3(0f, 1f, 1f);
        BlinkOB.transform.localScale = new Vector3(0f, 1f, 1f);
        ObstacleFrame.transform.localScale = new Vector3(0f, 1f, 1f);
        BlinkTarget.transform.localScale = new Vector3(0f, 1f, 1f);
        BlinkFrame.transform.localScale = new Vector3(0f, 1f, 1f);
        KillerFrame.transform.localScale = new Vector3(0f, 1f, 1f);
        MovingTarget.transform.localScale = new Vector3(0f, 1f, 1f);
        MovingKiller.transform.localScale = new Vector3(0f, 1f, 1f);
        TlpTrg.transform.localScale = new Vector3(0f, 1f, 1f);
        // The blinking target's renderer and both frame renderers start disabled, and this class
        // never enables them again.
        BlinkingspriteRenderer.enabled = false;
        BlinkFrameRenderer.enabled = false;
        ObstacleFrameRenderer.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {

        // While BrickTarget.count is 0, both labels show NotHitTarget and that value is written
        // under Score1 on every frame. The saved score before the first hit therefore comes from
        // that field.
        if (BrickTarget.count == 0)
        {
            LevelcountText.text = NotHitTarget.ToString();
            Score.text = NotHitTarget.ToString();
            PlayerPrefs.SetString("Score1", Score.text);


        }
        // Static-target hit, with the branch chosen by BrickTarget.count as it stands now. Counts
        // 0–4 only move and shrink the target, 5 adds Block2, 6–9 grow Block2, 10 adds
        // KillerBlock, 11–19 grow both, and 20 retires this target in favour of the moving one.
        if (BrickTarget.ondestroy == true)
        {
            // The hit label is hidden on the first handled target hit and stays hidden for the
            // rest of the scene.
            HitTarget.enabled = false;

            if (BrickTarget.count <= 4)
            {

                // ELN rises only in this first band, so it ends at the number of hits handled
                // while count was 4 or less. Every later band reuses that final value, which keeps
                // the per-hit shrink factor constant from then on.
                ELN++;
                Debug.Log("tblock" + BrickTarget.ondestroy);
                Debug.Log("count" + BrickTarget.count);
                // Float Random.Range includes both ends, so the target lands anywhere with x in
                // −1.4..1.4 and y in 8.25..9.
                Vector3 RdPos = new Vector3(Random.Range(-1.4f, 1.4f), Random.Range(8.25f, 9f), 0);
                // The width is multiplied by 1 + (1 − ELN)·0.025. ELN 1 gives 1.0, so the first
                // hit does not shrink it; ELN 2 gives 0.975 and ELN 4 gives 0.925. With width 7
                // and ELN 4, one hit leaves 6.475. There is no lower bound until the 11–19 band.
                Target.transform.localScale = new Vector3(Target.transform.localScale.x * (1f * (1 + (1 - ELN) * 0.025f)), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.position = RdPos;

                // Ending the rally takes four steps: paddle scale 0, ball moved to (0, −0.75, 0),
                // velocity zeroed, and Ballbeh.hasstart cleared. Every event branch below repeats
                // all four. Without the velocity reset, the ball would keep its old momentum from
                // the new spot.
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;
                print(" ball stop");

                // The score here is the raw BrickTarget.count, and both labels and Score1 receive
                // it as text.
                LevelcountText.text = BrickTarget.count.ToString();
                Score.text = BrickTarget.count.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                // Every hit adds its total to ScoreList, which GetMax reads.
                ScoreList.Add(BrickTarget.count);

            }
            else if (BrickTarget.count == 5)
            {
                // OB_ELN is raised only in this branch, so after count first reaches 5 it is 1.
                // Every later Block2 growth step is then 1 + 1·0.015 = 1.015 per hit.
                OB_ELN++;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                // Block2 lives in a low band: x −3.3..3.3, with y 1.5..3.2 on entry and y 1.2..2.2
                // in every later band.
                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.5f, 3.2f), 0);

                // On entry the width is set outright to 1 + OB_ELN·0.015, which is 1.015 the first
                // time. It replaces the 0 width from Start; multiplying 0 by the growth factor
                // would leave Block2 invisible.
                Block2.transform.localScale = new Vector3(1f * (1f * (1f + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.position = RdPos1;

                Vector3 RdPos = new Vector3(Random.Range(-1.4f, 1.4f), Random.Range(8.25f, 9f), 0);

                // ELN is not raised here, so the target keeps shrinking by the same factor reached
                // at the end of the first band.
                Target.transform.localScale = new Vector3(Target.transform.localScale.x * (1f * (1 + (1 - ELN) * 0.025f)), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.position = RdPos;

                LevelcountText.text = BrickTarget.count.ToString();
                Score.text = BrickTarget.count.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BrickTarget.count);



            }
            else if (BrickTarget.count > 5 && BrickTarget.count <= 9)
            {
                // Counts 6–9 repeat the count-5 layout, except that Block2's width is now
                // multiplied instead of set.
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                // With OB_ELN 1, Block2's width goes 1.015 → 1.030 → 1.046 over successive hits.
                // No cap applies while the static target is in play; the caps at 3 begin with the
                // moving-target stage.
                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.position = RdPos1;

                Vector3 RdPos = new Vector3(Random.Range(-1.4f, 1.4f), Random.Range(8.25f, 9f), 0);

                Target.transform.localScale = new Vector3(Target.transform.localScale.x * (1f * (1 + (1 - ELN) * 0.025f)), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.position = RdPos;

                LevelcountText.text = BrickTarget.count.ToString();
                Score.text = BrickTarget.count.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BrickTarget.count);
            }
            else if (BrickTarget.count == 10)
            {
                // KB_ELN is raised only when count is exactly 10 in this chain, and every later
                // band reuses its value.
                KB_ELN++;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 RdPos = new Vector3(Random.Range(-1.4f, 1.4f), Random.Range(8.25f, 9f), 0);

                Target.transform.localScale = new Vector3(Target.transform.localScale.x * (1f * (1 + (1 - ELN) * 0.025f)), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.position = RdPos;

                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.position = RdPos1;

                // KillerBlock's band sits just above Block2's: y 2.6..3.3 on entry, 2.7..3.3
                // afterwards.
                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.6f, 3.3f), 0);

                // On entry the width is set outright to 1 + KB_ELN·0.05, which is 1.05 for KB_ELN
                // 1. Later bands multiply it by 1 + KB_ELN·0.015 instead.
                KillerBlock.transform.localScale = new Vector3(1f * (1f * (1f + KB_ELN * 0.05f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                KillerBlock.transform.position = RdPos2;

                LevelcountText.text = BrickTarget.count.ToString();
                Score.text = BrickTarget.count.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BrickTarget.count);


            }
            else if (BrickTarget.count > 10 && BrickTarget.count <= 19)
            {
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                // The target's horizontal range widens from ±1.4 to ±2.7 in this band.
                Vector3 RdPos = new Vector3(Random.Range(-2.7f, 2.7f), Random.Range(8.25f, 9f), 0);

                Target.transform.localScale = new Vector3(Target.transform.localScale.x * (1f * (1 + (1 - ELN) * 0.025f)), Target.transform.localScale.y, Target.transform.localScale.z);
                // Lower bound: once a shrink brings the width to 0.75 or less, the width is stored
                // as exactly 0.75. For example, 0.78 × 0.925 = 0.72, so 0.75 is stored instead.
                if (Target.transform.localScale.x <= 0.75)
                {
                    Target.transform.localScale = new Vector3(0.75f, Target.transform.localScale.y, Target.transform.localScale.z);
                }
                Target.transform.position = RdPos;

                Vector3 RdPos1 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.position = RdPos1;

                Vector3 RdPos2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(2.7f, 3.3f), 0);

                // KillerBlock now grows multiplicatively; with KB_ELN 1 the first hit past 10
                // gives 1.05 × 1.015 ≈ 1.066.
                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                KillerBlock.transform.position = RdPos2;

                LevelcountText.text = BrickTarget.count.ToString();
                Score.text = BrickTarget.count.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BrickTarget.count);




            }
            else if (BrickTarget.count == 20)
            {
                // Count 20 retires the static target by zeroing its x width in place, without
                // moving it. Only Restart brings it back.
                Target.transform.localScale = new Vector3(0, 1f, 1f);
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                // Two independent random points in the top band, x ±3.3 and y 8..9, are handed to
                // MvTrg as pos1 and pos2.
                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);
                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);

                MvTrg.pos1 = RdPos1;
                MvTrg.pos2 = RdPos2;
                // The moving target enters at 3 × (1 + (1 − MT_ELN)·0.025). MT_ELN is still 0 on a
                // first run, so the width is 3 × 1.025 = 3.075.
                MovingTarget.transform.localScale = new Vector3(3 * (1f * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);


                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.position = RdPos;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                KillerBlock.transform.position = RdPos2b;

                LevelcountText.text = BrickTarget.count.ToString();
                Score.text = BrickTarget.count.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BrickTarget.count);

            }
            // The flag is cleared inside this branch and again unconditionally just after the
            // killer check.
            BrickTarget.ondestroy = false;


        }
        else if (KlBlc.OnDestroy == true)
        {
            // When Pc.WKillOver is set, the active scene's name is stored under LastSceneLoaded
            // and the 03_Score scene is requested. Nothing returns after the request, so the rally
            // reset that follows still runs in this frame.
            if (Pc.WKillOver == true)
            {
                PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
                UnityEngine.SceneManagement.SceneManager.LoadScene("03_Score");
            }
            // Without WKillOver, a killer hit only ends the rally. No count, score or layout
            // changes.
            Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
            Ball.transform.position = new Vector3(0f, -0.75f, 0f);
            Ballrig2D.velocity = Vector3.zero;
            Ballbeh.hasstart = false;
        }
        // Both flags are cleared on every frame whether or not a branch ran, so each raised flag
        // is handled by at most one Update call.
        KlBlc.OnDestroy = false;
        BrickTarget.ondestroy = false;

        // Moving-target hit. MT_ELN rises on every such hit, before the branch is chosen, so the
        // shrink factor tightens with each hit: MT_ELN 1 gives 1.0, 2 gives 0.975, 3 gives 0.95.
        if (MvTrg.ondestroy == true)
        {
            MT_ELN++;
            if (MvTrg.count <= 4)
            {
                // The score adds the static target's count to the moving target's count. For
                // example, 20 + 3 = 23 if BrickTarget.count stayed at 20 after the handover.
                MovingTrgCount = BrickTarget.count + MvTrg.count;

                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                // Both end points are drawn independently in the top band (x ±3.3, y 8..9), so
                // they can land close together or far apart.
                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);
                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);

                MvTrg.pos1 = RdPos1;
                MvTrg.pos2 = RdPos2;
                // Same shrink rule as the static target, applied to MovingTarget's current width
                // and then floored at 0.75. For example, 3.075 × 1.0 = 3.075 on the first hit and
                // 3.075 × 0.975 ≈ 2.998 on the second.
                MovingTarget.transform.localScale = new Vector3(MovingTarget.transform.localScale.x * (1f * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                if (MovingTarget.transform.localScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }

                Vector3 RdPos = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                // From this stage on, Block2 and KillerBlock are capped: any growth result of 3 or
                // more is replaced with exactly 3.
                if (Block2.transform.localScale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                Block2.transform.position = RdPos;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(2.7f, 3.3f), 0);

                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KillerBlock.transform.localScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                KillerBlock.transform.position = RdPos2b;

                LevelcountText.text = MovingTrgCount.ToString();
                Score.text = MovingTrgCount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(MovingTrgCount);
            }
            else if (MvTrg.count == 5)
            {
                // MB_ELN is raised only here. The moving block enters with width set outright to 1
                // + MB_ELN·0.05 = 1.05.
                MB_ELN++;
                MovingTrgCount = BrickTarget.count + MvTrg.count;

                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);
                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);

                MvTrg.pos1 = RdPos1;
                MvTrg.pos2 = RdPos2;
                MovingTarget.transform.localScale = new Vector3(MovingTarget.transform.localScale.x * (1f * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                if (MovingTarget.transform.localScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }

                Vector3 RdPos = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (Block2.transform.localScale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                Block2.transform.position = RdPos;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(2.7f, 3.3f), 0);

                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                // Here the position is assigned before the cap check. The order makes no
                // difference to the result, because the cap only rewrites scale.
                KillerBlock.transform.position = RdPos2b;
                if (KillerBlock.transform.localScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }

                // The moving block's end points lie in y 3.6..4.4, between KillerBlock's band and
                // the top targets. The points go to the MovingBlock component, while the width
                // goes to the Block1 GameObject.
                Vector3 RdPosMB = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;
                Block1.transform.localScale = new Vector3(1f * (1f * (1f + MB_ELN * 0.05f)), Block1.transform.localScale.y, Block1.transform.localScale.z);

                LevelcountText.text = MovingTrgCount.ToString();
                Score.text = MovingTrgCount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(MovingTrgCount);

            }
            else if (MvTrg.count > 5 && MvTrg.count <= 9)
            {
                // Counts 6–9 keep every object from count 5 and grow them all again, Block1
                // included.
                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);
                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);

                MvTrg.pos1 = RdPos1;
                MvTrg.pos2 = RdPos2;
                MovingTarget.transform.localScale = new Vector3(MovingTarget.transform.localScale.x * (1f * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                if (MovingTarget.transform.localScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }

                Vector3 RdPos = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (Block2.transform.localScale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                Block2.transform.position = RdPos;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(2.7f, 3.3f), 0);

                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KillerBlock.transform.localScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;
                // Block1 now grows by 1 + MB_ELN·0.015 per hit: 1.05 × 1.015 ≈ 1.066 after the
                // first.
                Block1.transform.localScale = new Vector3(Block1.transform.localScale.x * (1f * (1f + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);

                LevelcountText.text = MovingTrgCount.ToString();
                Score.text = MovingTrgCount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(MovingTrgCount);
            }
            else if (MvTrg.count == 10)
            {
                // MK_ELN is raised only here. The moving killer enters at width 1 + 1·0.05 = 1.05,
                // with end points in y 4.6..5.4 above the moving block.
                MK_ELN++;
                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);
                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);

                MvTrg.pos1 = RdPos1;
                MvTrg.pos2 = RdPos2;
                // This band's shrink step is 0.015 per MT_ELN instead of 0.025. For example, with
                // MT_ELN 10 the factor is 1 − 9·0.015 = 0.865 rather than 1 − 9·0.025 = 0.775.
                MovingTarget.transform.localScale = new Vector3(MovingTarget.transform.localScale.x * (1f * (1 + (1 - MT_ELN) * 0.015f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                if (MovingTarget.transform.localScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }

                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (Block2.transform.localScale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                Block2.transform.position = RdPos;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KillerBlock.transform.localScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }

                KillerBlock.transform.position = RdPos2b;




                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;
                Block1.transform.localScale = new Vector3(Block1.transform.localScale.x * (1f * (1f + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);



                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                // The moving killer's entry width is set outright, like the other obstacles, so it
                // replaces the 0 width from Start.
                MovingKiller.transform.localScale = new Vector3(1f * (1f * (1f + MK_ELN * 0.05f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                LevelcountText.text = MovingTrgCount.ToString();
                Score.text = MovingTrgCount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(MovingTrgCount);
            }
            else if (MvTrg.count > 10 && MvTrg.count <= 19)
            {
                // Counts 11–19 keep all five elements in play and grow each obstacle by its
                // 0.015-based factor. Block1 and MovingKiller have no cap yet.
                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);
                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0);

                MvTrg.pos1 = RdPos1;
                MvTrg.pos2 = RdPos2;
                MovingTarget.transform.localScale = new Vector3(MovingTarget.transform.localScale.x * (1f * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                if (MovingTarget.transform.localScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }

                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (Block2.transform.localScale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                Block2.transform.position = RdPos;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KillerBlock.transform.localScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;
                Block1.transform.localScale = new Vector3(Block1.transform.localScale.x * (1f * (1f + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);



                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                // Later bands multiply MovingKiller's width by 1 + MK_ELN·0.015, which is 1.05 ×
                // 1.015 ≈ 1.066 after the first hit.
                MovingKiller.transform.localScale = new Vector3(MovingKiller.transform.localScale.x * (1f * (1f + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                LevelcountText.text = MovingTrgCount.ToString();
                Score.text = MovingTrgCount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(MovingTrgCount);
            }
            else if (MvTrg.count == 20)
            {
                // Count 20 hides the moving target on all three axes and brings in the blinking
                // target and its frame.
                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;
                // Zeroing y and z as well as x differs from the other hides, which zero only x.
                MovingTarget.transform.localScale = new Vector3(0f, 0f, 0f);


                Vector3 RdPos2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(8f, 9f), 0);

                // The blinking target enters at 3 × (1 + (1 − BLT_ELN)·0.025). BLT_ELN is 0 on a
                // first run, giving 3.075. BlinkFrame gets the same position and scale, so the two
                // always match.
                Vector3 BTsc1 = new Vector3(3f * (1f * (1 + (1 - BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = RdPos2;
                BlinkFrame.transform.position = RdPos2;
                BlinkTarget.transform.localScale = BTsc1;
                BlinkFrame.transform.localScale = BTsc1;
                // Integer Random.Range excludes its upper bound, so time_On here is 1 or 2 and
                // time_Off is 2 or 3.
                BlkTg.time_On = Random.Range(1, 3);
                BlkTg.time_Off = Random.Range(2, 4);

                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Block2.transform.localScale = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (Block2.transform.localScale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                Block2.transform.position = RdPos;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                KillerBlock.transform.localScale = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KillerBlock.transform.localScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;
                Block1.transform.localScale = new Vector3(Block1.transform.localScale.x * (1f * (1f + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                // From here Block1 and MovingKiller are capped at 2. When the cap applies, the
                // stored vector takes its y and z from Block2 and KillerBlock respectively rather
                // than from the object itself.
                if (Block1.transform.localScale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }

                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                MovingKiller.transform.localScale = new Vector3(MovingKiller.transform.localScale.x * (1f * (1f + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                if (MovingKiller.transform.localScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }


                LevelcountText.text = MovingTrgCount.ToString();
                Score.text = MovingTrgCount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(MovingTrgCount);
            }
            // Cleared inside the branch and again right after the moving-killer check.
            MvTrg.ondestroy = false;
        }
        else if (MvKiller.ondestroy == true)
        {
            if (Pc.WKillOver == true)
            {
                PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
                UnityEngine.SceneManagement.SceneManager.LoadScene("03_Score");
            }
            Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
            Ball.transform.position = new Vector3(0f, -0.75f, 0f);
            Ballrig2D.velocity = Vector3.zero;
            Ballbeh.hasstart = false;
        }
        // Cleared unconditionally on every frame, like the first pair of flags.
        MvKiller.ondestroy = false;
        MvTrg.ondestroy = false;

        // Blinking-target hit. BLT_ELN rises before the branch on each hit, so the blinking target
        // shrinks faster with every hit, as the moving target does.
        if (BlkTg.ondestroy == true)
        {
            BLT_ELN++;
            if (BlkTg.count <= 9)
            {
                // The score sums three counts. For example, 20 + 20 + 4 = 44 when the earlier
                // stages ended exactly at their thresholds.
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;



                // New position is drawn in x ±3.2 and y 8..9. Target and frame move together.
                Vector3 RdPos = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(8f, 9f), 0);

                // No 0.75 floor is applied in this first blinking band; the floor starts at count
                // 10.
                Vector3 BTsc1 = new Vector3(BlinkTarget.transform.localScale.x * (1f * (1 + (1 - BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = RdPos;
                BlinkFrame.transform.position = RdPos;

                BlinkTarget.transform.localScale = BTsc1;
                BlinkFrame.transform.localScale = BTsc1;
                // Integer Random.Range(2, 3) always returns 2; time_Off is 2, 3 or 4.
                BlkTg.time_On = Random.Range(2, 3);
                BlkTg.time_Off = Random.Range(2, 5);

                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                // From here each growth result is built in a temporary vector, compared with the
                // cap, and then assigned once, either as the capped width or as the vector itself.
                Vector3 BO1 = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (BO1.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block2.transform.localScale = BO1;
                }
                Block2.transform.position = RdPos1;

                Vector3 RdPos2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                Vector3 KB1 = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KB1.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    KillerBlock.transform.localScale = KB1;
                }

                KillerBlock.transform.position = RdPos2;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;

                Vector3 MB1 = new Vector3(Block1.transform.localScale.x * (1f * (1 + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                // Block1's cap in this band is 3, not 2 as in the bands on either side, and
                // MovingKiller is left uncapped here.
                if (MB1.x >= 3)
                {
                    Block1.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block1.transform.localScale = MB1;
                }


                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                Vector3 MK1 = new Vector3(MovingKiller.transform.localScale.x * (1f * (1 + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                MovingKiller.transform.localScale = MK1;


                LevelcountText.text = BlinkTrgcount.ToString();
                Score.text = BlinkTrgcount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count == 10)
            {
                // BLO_ELN is raised only here. The blinking obstacle and its frame enter together
                // at width 1 + 1·0.05 = 1.05, in the band y 6..6.5 below the top targets.
                BLO_ELN++;
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;



                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6f, 6.5f), 0);
                Vector3 BOsc = new Vector3(1f * (1f * (1 + BLO_ELN * 0.05f)), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = RdPos;

                BlinkOB.transform.localScale = BOsc;

                ObstacleFrame.transform.position = RdPos;

                ObstacleFrame.transform.localScale = BOsc;

                // Float Random.Range includes both ends, so BlkOb gets a time_On anywhere in
                // 1.5..2.5 and a time_Off in 2.5..4.5.
                BlkOb.time_On = Random.Range(1.5f, 2.5f);
                BlkOb.time_Off = Random.Range(2.5f, 4.5f);

                Vector3 RdPos2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(8f, 9f), 0);

                Vector3 BTsc1 = new Vector3(BlinkTarget.transform.localScale.x * (1f * (1 + (1 - BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = RdPos2;
                BlinkFrame.transform.position = RdPos2;

                // The 0.75 floor for the blinking target starts here. The floored frame scale
                // copies the target's y and z after the target has been assigned.
                if (BTsc1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else
                {
                    BlinkTarget.transform.localScale = BTsc1;
                    BlinkFrame.transform.localScale = BTsc1;
                }
                BlkTg.time_On = Random.Range(2, 3);
                BlkTg.time_Off = Random.Range(2, 5);

                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Vector3 BO1 = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (BO1.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block2.transform.localScale = BO1;
                }
                Block2.transform.position = RdPos1;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                // In this branch, KillerBlock and Block1 grow by the 0.05-based factor rather than
                // 0.015. For example, KB_ELN 1 gives ×1.05 instead of ×1.015.
                Vector3 KB1 = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.05f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KB1.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    KillerBlock.transform.localScale = KB1;
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;

                Vector3 MB1 = new Vector3(Block1.transform.localScale.x * (1f * (1 + MB_ELN * 0.05f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                if (MB1.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block1.transform.localScale = MB1;
                }

                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                Vector3 MK1 = new Vector3(MovingKiller.transform.localScale.x * (1f * (1 + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                if (MK1.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    MovingKiller.transform.localScale = MK1;
                }

                LevelcountText.text = BlinkTrgcount.ToString();
                Score.text = BlinkTrgcount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BlinkTrgcount);

            }
            else if (BlkTg.count >= 11 && BlkTg.count <= 19)
            {
                // Counts 11–19 keep every element in play and grow the blinking obstacle again.
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;



                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6f, 6.5f), 0);
                // The blinking obstacle grows by 1 + BLO_ELN·0.015 per hit, with no cap in this
                // band: 1.05 × 1.015 ≈ 1.066 after the first.
                Vector3 BOsc = new Vector3(BlinkOB.transform.localScale.x * (1f * (1 + BLO_ELN * 0.015f)), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = RdPos;

                BlinkOB.transform.localScale = BOsc;

                ObstacleFrame.transform.position = RdPos;

                ObstacleFrame.transform.localScale = BOsc;

                BlkOb.time_On = Random.Range(1.5f, 2.5f);
                BlkOb.time_Off = Random.Range(2.5f, 4.5f);

                Vector3 RdPos2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(8f, 9f), 0);

                Vector3 BTsc1 = new Vector3(BlinkTarget.transform.localScale.x * (1f * (1 + (1 - BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = RdPos2;
                BlinkFrame.transform.position = RdPos2;

                if (BTsc1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else
                {
                    BlinkTarget.transform.localScale = BTsc1;
                    BlinkFrame.transform.localScale = BTsc1;
                }
                // time_On is now a float draw in 1.5..3, while time_Off stays an integer draw in
                // 2..4.
                BlkTg.time_On = Random.Range(1.5f, 3f);
                BlkTg.time_Off = Random.Range(2, 5);

                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Vector3 BO1 = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (BO1.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block2.transform.localScale = BO1;
                }
                Block2.transform.position = RdPos1;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                Vector3 KB1 = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KB1.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    KillerBlock.transform.localScale = KB1;
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;

                Vector3 MB1 = new Vector3(Block1.transform.localScale.x * (1f * (1 + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                if (MB1.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block1.transform.localScale = MB1;
                }


                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                Vector3 MK1 = new Vector3(MovingKiller.transform.localScale.x * (1f * (1 + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                if (MK1.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    MovingKiller.transform.localScale = MK1;
                }

                LevelcountText.text = BlinkTrgcount.ToString();
                Score.text = BlinkTrgcount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count == 20)
            {
                // BLK_ELN is raised only here. The blinking killer (Block4 together with
                // KillerFrame) enters at width 1 + 1·0.05 = 1.05, in the band y 6.7..7.3 just
                // above the blinking obstacle.
                BLK_ELN++;
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;

                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;



                // The blinking obstacle's vertical band narrows slightly to 6..6.4 from this count
                // on.
                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6f, 6.4f), 0);
                Vector3 BOsc = new Vector3(BlinkOB.transform.localScale.x * (1f * (1 + BLO_ELN * 0.015f)), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = RdPos;


                ObstacleFrame.transform.position = RdPos;

                // The blinking obstacle is capped at 1.5: any computed width of 1.5 or more, such
                // as 1.52, is stored as exactly 1.5. This can also shrink an obstacle that grew
                // past 1.5 under the looser cap of another band.
                if (BOsc.x >= 1.5f)
                {
                    BlinkOB.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else
                {
                    BlinkOB.transform.localScale = BOsc;
                    ObstacleFrame.transform.localScale = BOsc;
                }

                BlkOb.time_On = Random.Range(2f, 3f);
                BlkOb.time_Off = Random.Range(3f, 5f);

                Vector3 ScBO = new Vector3(1f * (1f * (1 + BLK_ELN * 0.05f)), Block4.transform.localScale.y, Block4.transform.localScale.z);

                Vector3 RdPosK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6.7f, 7.3f), 0);

                Block4.transform.position = RdPosK;
                Block4.transform.localScale = ScBO;
                KillerFrame.transform.position = RdPosK;
                KillerFrame.transform.localScale = ScBO;


                // BlkKl gets float timings drawn in 2..3 and 3..5, with both ends included.
                BlkKl.time_On = Random.Range(2f, 3f);
                BlkKl.time_Off = Random.Range(3f, 5f);


                Vector3 RdPos2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(8f, 9f), 0);

                Vector3 BTsc1 = new Vector3(BlinkTarget.transform.localScale.x * (1f * (1 + (1 - BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = RdPos2;
                BlinkFrame.transform.position = RdPos2;

                if (BTsc1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else
                {
                    BlinkTarget.transform.localScale = BTsc1;
                    BlinkFrame.transform.localScale = BTsc1;
                }
                BlkTg.time_On = Random.Range(1.5f, 3f);
                BlkTg.time_Off = Random.Range(2, 5);

                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Vector3 BO1 = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (BO1.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block2.transform.localScale = BO1;
                }
                Block2.transform.position = RdPos1;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                Vector3 KB1 = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KB1.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    KillerBlock.transform.localScale = KB1;
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;

                Vector3 MB1 = new Vector3(Block1.transform.localScale.x * (1f * (1 + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                if (MB1.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block1.transform.localScale = MB1;
                }


                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                Vector3 MK1 = new Vector3(MovingKiller.transform.localScale.x * (1f * (1 + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                if (MK1.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    MovingKiller.transform.localScale = MK1;
                }

                LevelcountText.text = BlinkTrgcount.ToString();
                Score.text = BlinkTrgcount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count >= 21 && BlkTg.count <= 29)
            {
                // Counts 21–29 add no new element; they grow both blinking hazards and shrink the
                // blinking target.
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;



                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6f, 6.4f), 0);
                Vector3 BOsc = new Vector3(BlinkOB.transform.localScale.x * (1f * (1 + BLO_ELN * 0.015f)), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = RdPos;


                ObstacleFrame.transform.position = RdPos;

                // This band caps the blinking obstacle at 3 rather than 1.5. A width reached here
                // above 1.5 is cut back to 1.5 at count 30 or on a teleport hit.
                if (BOsc.x >= 3)
                {
                    BlinkOB.transform.localScale = new Vector3(3, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(3, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else
                {
                    BlinkOB.transform.localScale = BOsc;
                    ObstacleFrame.transform.localScale = BOsc;
                }

                BlkOb.time_On = Random.Range(2f, 3f);
                BlkOb.time_Off = Random.Range(3f, 5f);

                Vector3 ScBO = new Vector3(Block4.transform.localScale.x * (1f * (1 + BLK_ELN * 0.015f)), Block4.transform.localScale.y, Block4.transform.localScale.z);

                Vector3 RdPosK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6.7f, 7.3f), 0);

                Block4.transform.position = RdPosK;
                KillerFrame.transform.position = RdPosK;

                // Block4 and KillerFrame grow by 1 + BLK_ELN·0.015 per hit and are capped at 1.5.
                // For example, 1.05 × 1.015 ≈ 1.066 after the first hit.
                if (ScBO.x >= 1.5f)
                {
                    Block4.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                    KillerFrame.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                }
                else
                {
                    Block4.transform.localScale = ScBO;
                    KillerFrame.transform.localScale = ScBO;
                }




                BlkKl.time_On = Random.Range(2f, 3f);
                BlkKl.time_Off = Random.Range(3f, 5f);


                Vector3 RdPos2 = new Vector3(Random.Range(-3.2f, 3.2f), Random.Range(8f, 9f), 0);

                Vector3 BTsc1 = new Vector3(BlinkTarget.transform.localScale.x * (1f * (1 + (1 - BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = RdPos2;
                BlinkFrame.transform.position = RdPos2;

                if (BTsc1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else
                {
                    BlinkTarget.transform.localScale = BTsc1;
                    BlinkFrame.transform.localScale = BTsc1;
                }
                BlkTg.time_On = Random.Range(1.5f, 3f);
                BlkTg.time_Off = Random.Range(2.5f, 5f);

                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Vector3 BO1 = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (BO1.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block2.transform.localScale = BO1;
                }
                Block2.transform.position = RdPos1;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                Vector3 KB1 = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KB1.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    KillerBlock.transform.localScale = KB1;
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;

                Vector3 MB1 = new Vector3(Block1.transform.localScale.x * (1f * (1 + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                if (MB1.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block1.transform.localScale = MB1;
                }


                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                Vector3 MK1 = new Vector3(MovingKiller.transform.localScale.x * (1f * (1 + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                if (MK1.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    MovingKiller.transform.localScale = MK1;
                }

                LevelcountText.text = BlinkTrgcount.ToString();
                Score.text = BlinkTrgcount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count == 30)
            {
                // TET_ELN starts counting here, so the teleporting target enters at 3 × (1 + (1 −
                // 1)·0.025) = 3.0.
                TET_ELN++;

                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                // The blinking target and frame go out of play with zero x width, keeping y and z
                // at 1.
                Vector3 TarS0 = new Vector3(0, 1f, 1f);

                BlinkTarget.transform.localScale = TarS0;
                BlinkFrame.transform.localScale = TarS0;

                Vector3 TarS = new Vector3(3f * (1f * (1 + (1 - TET_ELN) * 0.025f)), TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);

                // The first teleport destination is a fixed point, (−2.27, 8.9, 10), written to
                // TlpTrg.teldest. Later teleport hits draw random destinations instead.
                Vector3 DestPos = new Vector3(-2.27f, 8.9f, 10f);

                TlpTrg.teldest.position = DestPos;

                // Only the TlpTrg component's transform is scaled on entry. Start zeroes that same
                // transform, while Restart zeroes the TelepTrg GameObject's transform.
                TlpTrg.transform.localScale = TarS;

                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6f, 6.4f), 0);
                Vector3 BOsc = new Vector3(BlinkOB.transform.localScale.x * (1f * (1 + BLO_ELN * 0.015f)), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = RdPos;


                ObstacleFrame.transform.position = RdPos;

                if (BOsc.x >= 1.5f)
                {
                    BlinkOB.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else
                {
                    BlinkOB.transform.localScale = BOsc;
                    ObstacleFrame.transform.localScale = BOsc;
                }

                BlkOb.time_On = Random.Range(2f, 3f);
                BlkOb.time_Off = Random.Range(3f, 5f);

                Vector3 ScBO = new Vector3(Block4.transform.localScale.x * (1f * (1 + BLK_ELN * 0.015f)), Block4.transform.localScale.y, Block4.transform.localScale.z);

                Vector3 RdPosK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6.7f, 7.3f), 0);

                Block4.transform.position = RdPosK;
                KillerFrame.transform.position = RdPosK;

                if (ScBO.x >= 1.5f)
                {
                    Block4.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                    KillerFrame.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                }
                else
                {
                    Block4.transform.localScale = ScBO;
                    KillerFrame.transform.localScale = ScBO;
                }



                BlkKl.time_On = Random.Range(2f, 3f);
                BlkKl.time_Off = Random.Range(3f, 5f);


                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Vector3 BO1 = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (BO1.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block2.transform.localScale = BO1;
                }
                Block2.transform.position = RdPos1;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                Vector3 KB1 = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KB1.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    KillerBlock.transform.localScale = KB1;
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;

                Vector3 MB1 = new Vector3(Block1.transform.localScale.x * (1f * (1 + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                if (MB1.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block1.transform.localScale = MB1;
                }


                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                Vector3 MK1 = new Vector3(MovingKiller.transform.localScale.x * (1f * (1 + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                if (MK1.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    MovingKiller.transform.localScale = MK1;
                }

                LevelcountText.text = BlinkTrgcount.ToString();
                Score.text = BlinkTrgcount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            BlkTg.ondestroy = false;
        }
        else if (BlkKl.OnDestroy == true)
        {
            if (Pc.WKillOver == true)
            {
                PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
                UnityEngine.SceneManagement.SceneManager.LoadScene("03_Score");
            }
            Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
            Ball.transform.position = new Vector3(0f, -0.75f, 0f);
            Ballrig2D.velocity = Vector3.zero;
            Ballbeh.hasstart = false;
        }
        // Both flags are cleared unconditionally on every frame.
        BlkKl.OnDestroy = false;
        BlkTg.ondestroy = false;

        // Teleport hit. The count >= 0 test holds for any non-negative count, so every such hit
        // takes this one path and no later stage follows.
        if (TlpTrg.OnDestroy == true)
        {
            if (TlpTrg.count >= 0)
            {
                // TET_ELN rises on each teleport hit. The first hit makes it 2, giving factor
                // 0.975, so a width of 3.0 becomes 2.925.
                TET_ELN++;
                Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
                Ball.transform.position = new Vector3(0f, -0.75f, 0f);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;
                // The score sums all four stage counts.
                Telepcount = TlpTrg.count + BlkTg.count + BrickTarget.count + MvTrg.count;


                // The new width is computed from TelepTrg's current x scale, which the floored
                // branch below keeps at or above 0.75.
                Vector3 TarS = new Vector3(TelepTrg.transform.localScale.x * (1f * (1 + (1 - TET_ELN) * 0.025f)), TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);
                Vector3 DestPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0f);
                Vector3 DestPosEnd = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(8f, 9f), 0f);

                // TelepTrg moves to the first random destination, which also becomes teldest.
                // teldestend gets a second, independent draw in the same band (x ±3.3, y 8..9).
                TelepTrg.transform.position = DestPos;


                TlpTrg.teldest.position = DestPos;
                TlpTrg.teldestend.position = DestPosEnd;


                // TlpTrg's transform receives the unfloored width first. TelepTrg, teldest and
                // teldestend then get 0.75 when the result is 0.75 or less, and the result itself
                // otherwise.
                TlpTrg.transform.localScale = TarS;
                if (TarS.x <= 0.75f)
                {
                    TelepTrg.transform.localScale = new Vector3(0.75f, TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z); ;
                    TlpTrg.teldest.localScale = new Vector3(0.75f, TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);
                    TlpTrg.teldestend.localScale = new Vector3(0.75f, TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);
                }
                else
                {
                    TelepTrg.transform.localScale = TarS;
                    TlpTrg.teldest.localScale = TarS;
                    TlpTrg.teldestend.localScale = TarS;
                }

                Vector3 RdPos = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6f, 6.4f), 0);
                Vector3 BOsc = new Vector3(BlinkOB.transform.localScale.x * (1f * (1 + BLO_ELN * 0.015f)), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = RdPos;


                ObstacleFrame.transform.position = RdPos;

                if (BOsc.x >= 1.5f)
                {
                    BlinkOB.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else
                {
                    BlinkOB.transform.localScale = BOsc;
                    ObstacleFrame.transform.localScale = BOsc;
                }

                // Blink timings narrow on teleport hits: BlkOb and BlkKl both use 1.8..3 for
                // time_On and 3.5..4 for time_Off.
                BlkOb.time_On = Random.Range(1.8f, 3f);
                BlkOb.time_Off = Random.Range(3.5f, 4f);

                Vector3 ScBO = new Vector3(Block4.transform.localScale.x * (1f * (1 + BLK_ELN * 0.015f)), Block4.transform.localScale.y, Block4.transform.localScale.z);

                // Block4's vertical band narrows slightly to 6.8..7.3 on teleport hits.
                Vector3 RdPosK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(6.8f, 7.3f), 0);

                Block4.transform.position = RdPosK;
                KillerFrame.transform.position = RdPosK;

                if (ScBO.x >= 1.5f)
                {
                    Block4.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                    KillerFrame.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                }
                else
                {
                    Block4.transform.localScale = ScBO;
                    KillerFrame.transform.localScale = ScBO;
                }



                BlkKl.time_On = Random.Range(1.8f, 3f);
                BlkKl.time_Off = Random.Range(3.5f, 4f);


                Vector3 RdPos1 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(1.2f, 2.2f), 0);

                Vector3 BO1 = new Vector3(Block2.transform.localScale.x * (1f * (1 + OB_ELN * 0.015f)), Block2.transform.localScale.y, Block2.transform.localScale.z);
                if (BO1.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block2.transform.localScale = BO1;
                }
                Block2.transform.position = RdPos1;

                Vector3 RdPos2b = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(2.7f, 3.3f), 0);

                Vector3 KB1 = new Vector3(KillerBlock.transform.localScale.x * (1f * (1f + KB_ELN * 0.015f)), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                if (KB1.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    KillerBlock.transform.localScale = KB1;
                }

                KillerBlock.transform.position = RdPos2b;

                Vector3 RdPosMB = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                Vector3 RdPosMB2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(3.6f, 4.4f), 0f);
                MovingBlock.pos1 = RdPosMB;
                MovingBlock.pos2 = RdPosMB2;

                Vector3 MB1 = new Vector3(Block1.transform.localScale.x * (1f * (1 + MB_ELN * 0.015f)), Block1.transform.localScale.y, Block1.transform.localScale.z);
                if (MB1.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2f, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else
                {
                    Block1.transform.localScale = MB1;
                }


                Vector3 RdPosMK = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                Vector3 RdPosMK2 = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(4.6f, 5.4f), 0f);
                MvKiller.pos1 = RdPosMK;
                MvKiller.pos2 = RdPosMK2;
                Vector3 MK1 = new Vector3(MovingKiller.transform.localScale.x * (1f * (1 + MK_ELN * 0.015f)), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);
                if (MK1.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2f, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else
                {
                    MovingKiller.transform.localScale = MK1;
                }

                LevelcountText.text = Telepcount.ToString();
                Score.text = Telepcount.ToString();
                PlayerPrefs.SetString("Score1", Score.text);
                ScoreList.Add(Telepcount);
            }
            TlpTrg.OnDestroy = false;
        }

        // A restart request from Lm resets every stage counter and every target count to 0, and
        // restores the opening layout: the static target alone in play, 7 wide and 2 tall at (0,
        // 7.57, 0).
        if (Lm.Restart == true)
        {
            // PaddleCounter on Pc is zeroed as part of the reset.
            Pc.PaddleCounter = 0;

            BrickTarget.count = 0;
            ELN = 0;
            KB_ELN = 0;
            OB_ELN = 0;
            MT_ELN = 0;
            MB_ELN = 0;
            MK_ELN = 0;
            BLT_ELN = 0;
            BLO_ELN = 0;
            BLK_ELN = 0;
            TET_ELN = 0;
            MvTrg.count = 0;
            BlkTg.count = 0;
            TlpTrg.count = 0;
            // Both counts were just set to 0, so this is always 0 and the labels show 0. Score1 is
            // not rewritten here, and ScoreList keeps its entries, so GetMax still sees scores
            // from before the restart.
            MovingTrgCount = BrickTarget.count + MvTrg.count;


            // The rally reset runs here as well, so the ball is stopped at its start point
            // whatever state it was in.
            Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
            Ball.transform.position = new Vector3(0f, -0.75f, 0f);
            Ballrig2D.velocity = Vector3.zero;
            Ballbeh.hasstart = false;

            // Target is the only object given a non-zero width. Its y scale becomes 2 whatever it
            // was before; the objects below return to width 0.
            Target.transform.localScale = new Vector3(7f, 2f, Target.transform.localScale.z);


            Target.transform.position = new Vector3(0f, 7.57f, 0f);
            Block2.transform.localScale = new Vector3(0f, 1f, 1f);
            Block1.transform.localScale = new Vector3(0f, 1f, 1f);
            KillerBlock.transform.localScale = new Vector3(0f, 1f, 1f);
            Block4.transform.localScale = new Vector3(0f, 1f, 1f);
            ObstacleFrame.transform.localScale = new Vector3(0f, 1f, 1f);
            BlinkTarget.transform.localScale = new Vector3(0f, 1f, 1f);
            BlinkFrame.transform.localScale = new Vector3(0f, 1f, 1f);
            KillerFrame.transform.localScale = new Vector3(0f, 1f, 1f);
            MovingTarget.transform.localScale = new Vector3(0f, 1f, 1f);
            MovingKiller.transform.localScale = new Vector3(0f, 1f, 1f);
            BlinkOB.transform.localScale = new Vector3(0f, 1f, 1f);
            TelepTrg.transform.localScale = new Vector3(0f, 1f, 1f);


            LevelcountText.text = MovingTrgCount.ToString();
            Score.text = MovingTrgCount.ToString();
        }
        // These three flags are cleared on every frame after all checks, whatever happened above.
        Lm.Restart = false;
        BrickTarget.ondestroy = false;
        Pc.PaddleOver = false;
        // If the ball falls below y −12, the rally is reset and GameOverSnd plays. No count, score
        // or scene changes on this path. The sound plays once per fall, because the same step
        // moves the ball back to y −0.75.
        if (Ball.transform.position.y <= -12f)
        {
            Pc.paddle.transform.localScale = new Vector3(0f, 0f, 0f);
            Ball.transform.position = new Vector3(0f, -0.75f, 0f);
            Ballrig2D.velocity = Vector3.zero;
            Ballbeh.hasstart = false;
            GameOverSnd.Play();

        }

    }
    /// <summary>
    /// Returns the highest value in ScoreList. Sorting ascending puts the largest value last. With
    /// an empty list max keeps its value, 0 before any hit. Sorting also reorders the stored list
    /// in place.
    /// </summary>
    public int GetMax()
    {
        ScoreList.Sort();
        if (ScoreList.Count > 0)
        {
            // After the ascending sort, the last index holds the largest value. For example, hits
            // recorded as 3, 1, 2 become 1, 2, 3, and max becomes 3.
            max = ScoreList[ScoreList.Count - 1];
        }
        return max;
    }
}
