/*
 * Runs the level progression of a ball-and-target game inside one scene. Each frame it polls hit
 * flags on the target and killer components. On a target hit it resets ball and paddle, moves and
 * resizes the current target and every obstacle already given width, then shows the running total
 * and saves it under "Score" in PlayerPrefs. Counts at fixed thresholds hand play from the plain
 * target to the moving, blinking and teleporting ones. The *_ELN counters and the current scales
 * carry state between hits, so widths compound. Lm.Restart resets it all; some killer hits, a fall
 * below y -12 or a swipe check load "03_Score".
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Start records this component in the static Instance, so if a scene held several, the last Start
/// to run would win. All progression logic lives in Update, which dereferences every object and
/// component field without null checks, so each must be assigned before play.
/// </summary>
public class LoadLevel : MonoBehaviour
{
	/// <summary>
	/// Set in Start, not at declaration or in Awake, so code that reads it before this Start has
	/// run sees its earlier value; being static, that value also carries over from a previously
	/// loaded scene.
	/// </summary>
	public static LoadLevel Instance=null;
	
	/// <summary>
	/// The plain target. During brick hits only its x scale changes: each hit multiplies it by a
	/// factor from ELN, and the hit at brick count 20 sets it to 0. Its position is redrawn at
	/// random on brick hits below count 20.
	/// </summary>
	public GameObject Target;
	public GameObject PControls;
	/// <summary>
	/// Has zero width from Start until the brick count reaches 20. Every moving hit then rescales
	/// it by a factor from MT_ELN with a floor of 0.75, and the hit at moving count 20 collapses it
	/// on all three axes.
	/// </summary>
	public GameObject MovingTarget;
	/// <summary>
	/// Resized on the same moving-stage hits that give MovingBlock new pos1 and pos2 points; its
	/// width stays 0 until the moving count first equals 5.
	/// </summary>
	public GameObject Block1;
	/// <summary>
	/// Start replaces this reference with a runtime clone, so from then on every change made here
	/// goes to the clone and the object assigned beforehand is no longer touched by this class.
	/// </summary>
	public GameObject Block2;
	public Text LevelcountText;
	public Text HitTarget;
	public Text Score;
	public Text BestScore;
	/// <summary>
	/// Zero width until the blinking count first equals 20; from then on every move and resize is
	/// applied to KillerFrame as well, so the two keep matching.
	/// </summary>
	public GameObject Block4;
	public GameObject Ball;
	public GameObject MovingKiller;
	/// <summary>
	/// BlinkOB is paired with ObstacleFrame the way BlinkTarget is paired with BlinkFrame: each hit
	/// writes the same position and scale to both members of a pair, so a change to one should be
	/// made to the other.
	/// </summary>
	public GameObject BlinkOB;
	/// <summary>
	/// Each teleport hit computes the next width from this object's current x scale and writes the
	/// result, floored at 0.75, to it and to TlpTrg's teldest and teldestend transforms.
	/// </summary>
	public GameObject TelepTrg;
	public GameObject BlinkTarget;
	public GameObject BlinkFrame;
	public GameObject ObstacleFrame;
	public GameObject KillerFrame;
	public GameObject KillerBlock;
	

	private BoxCollider2D TargetboxCollider2D;
	private SpriteRenderer TargetspriteRenderer;
	private BoxCollider2D Block1boxCollider2D;
	private SpriteRenderer Block1spriteRenderer;
	private BoxCollider2D Block2boxCollider2D;
	private SpriteRenderer Block2spriteRenderer;
	private BoxCollider2D Block3boxCollider2D;
	private SpriteRenderer Block3spriteRenderer;

	private BoxCollider2D BlinkingboxCollider2D;
	/// <summary>
	/// These renderers are disabled once in Start, and nothing in this class enables them again.
	/// </summary>
	private SpriteRenderer BlinkingspriteRenderer;
	private SpriteRenderer BlinkFrameRenderer;
	private SpriteRenderer ObstacleFrameRenderer;
	private SpriteRenderer ArrowSR;
	
	/// <summary>
	/// The components whose public flags and counts Update polls each frame. Each target exposes a
	/// count and a destroy flag, the killers only a flag; Update sets every flag back to false
	/// after its check.
	/// </summary>
	public PaddleControls Pc;
	public Ball Ballbeh;
	public MovingObstacle MovingBlock;
	public MovingTarget MvTrg;
	public Brick BrickTarget;
	public KillerBlock KlBlc;
	public MovingKiller MvKiller;
	public BlinkingObstacle BlkOb;
	public BlinkingKiller BlkKl;
	public TeleportingTarget TlpTrg;
	public BlinkingTarget BlkTg;
	public LevelManager Lm;

	public AudioSource GameOverSnd;

	public bool ChangeLevel;

	public int Targetcount;
	/// <summary>
	/// Running totals shown as the score in later stages: MovingTrgCount is brick count plus moving
	/// count, BlinkTrgcount adds the blinking count, and Telepcount adds the teleport count as
	/// well. For example brick 20, moving 20 and blinking 3 give a BlinkTrgcount of 43.
	/// </summary>
	public int MovingTrgCount;
	public int BlinkTrgcount;
	public int Killercount;
	public int Blinkingcount;
	public int Telepcount;

	/// <summary>
	/// Written only by GetMax; between calls it holds the largest total found at the last call.
	/// </summary>
	public int max;

	public int Losecount;
	public int HScore;
	public int ShowAd;
	public int ShowReAd;
	/// <summary>
	/// Raised by one each time the ball falls below y -12, then saved under "ShowInterAd" with
	/// PlayerPrefs.Save. Nothing here reads the stored value back, so the count continues from the
	/// field's serialized value in each freshly loaded scene.
	/// </summary>
	public int ShowInterAd;

	/// <summary>
	/// Not assigned in this class; Update reads it only on frames where the brick count is 0.
	/// </summary>
	public int NotHitTarget;

	/// <summary>
	/// Holds one running total per target hit. It feeds GetMax and is never
	/// cleared in this class.
	/// </summary>
	private List<int> ScoreList; 

	/// <summary>
	/// Cached in Start from Ball; each reset zeroes its velocity so the ball stays at the reset
	/// point until something moves it again.
	/// </summary>
	private Rigidbody2D Ballrig2D;

	/// <summary>
	/// Counters feeding the width formulas. ELN rises on brick hits at count 4 or below. MT_ELN,
	/// BLT_ELN and TET_ELN rise on each hit of their target, and TET_ELN also at blinking count 30.
	/// The others rise only when a count equals the value that first gives their object width, such
	/// as OB_ELN at brick count 5. All persist across hits and go back to 0 only on restart.
	/// </summary>
	private int ELN;
    private int KB_ELN;
    private int OB_ELN;
    private int MT_ELN;
    private int MB_ELN;
    private int MK_ELN;
    private int BLT_ELN;
    private int BLK_ELN;
    private int BLO_ELN;
    private int TET_ELN;

	private float TargetScaling;

	private int Level;

	private Vector3 KillerBlockPos;
	private Vector3 KillerBlockScale;

	private Vector3 TgPos1;
	private Vector3 BlkTgScale1;

	 /// <summary>
	 /// Scratch fields for the plain target's new position and scale. Later branches declare locals
	 /// called TargetScale, TgPos1, Block2pos, Block2Scale, KillerBlockPos and KillerBlockScale,
	 /// which hide the fields of those names inside their blocks, so assignments there leave the
	 /// fields unchanged.
	 /// </summary>
	 Vector3 position;
     Vector3 TargetScale;

	private Vector3 Block2pos;
	private Vector3 Block2Scale;

	private Vector3 MoveTrgpos2k;

	public bool NewLevel;
	public bool Pause;


    // Start is called before the first frame update
    void Start()
    {
        Instance = this;

        TargetboxCollider2D = Target.GetComponent<BoxCollider2D>();
        TargetspriteRenderer = Target.GetComponent<SpriteRenderer>();
        Block1boxCollider2D = Block1.GetComponent<BoxCollider2D>();
        Block1spriteRenderer = Block1.GetComponent<SpriteRenderer>();
        // These caches are taken before Block2 is cloned below, so Block2boxCollider2D and
        // Block2spriteRenderer belong to the object assigned beforehand, not to the clone that
        // Update moves and resizes.
        Block2boxCollider2D = Block2.GetComponent<BoxCollider2D>();
        Block2spriteRenderer = Block2.GetComponent<SpriteRenderer>();
        BlinkingboxCollider2D = BlinkTarget.GetComponent<BoxCollider2D>();
        BlinkingspriteRenderer = BlinkTarget.GetComponent<SpriteRenderer>();
        BlinkFrameRenderer = BlinkFrame.GetComponent<SpriteRenderer>();
        ObstacleFrameRenderer = ObstacleFrame.GetComponent<SpriteRenderer>();

		ScoreList = new List<int>();

		Ballrig2D = Ball.GetComponent<Rigidbody2D>();

	    // Instantiate copies the assigned object at the origin with no rotation, and the field is
	    // overwritten with the copy; Block2 is the only object cloned, all others are used as
	    // assigned.
	    Block2 = Instantiate(Block2, Vector3.zero, Quaternion.identity);
        // An x scale of 0 with y and z of 1 collapses each object to zero width. The hits that
        // unlock an object therefore set its width outright from a formula instead of multiplying
        // it, since any multiple of 0 would stay 0.
        Block2.transform.localScale = new Vector3(0, 1, 1);
        Block1.transform.localScale = new Vector3(0, 1, 1);
        KillerBlock.transform.localScale = new Vector3(0, 1, 1);
        Block4.transform.localScale = new Vector3(0, 1, 1);
        BlinkOB.transform.localScale = new Vector3(0, 1, 1);
        ObstacleFrame.transform.localScale = new Vector3(0, 1, 1);
        BlinkTarget.transform.localScale = new Vector3(0, 1, 1);
        BlinkFrame.transform.localScale = new Vector3(0, 1, 1);
        KillerFrame.transform.localScale = new Vector3(0, 1, 1);
        MovingTarget.transform.localScale = new Vector3(0, 1, 1);
        MovingKiller.transform.localScale = new Vector3(0, 1, 1);
        // Here the transform of the TlpTrg component is zeroed; restart zeroes the TelepTrg object
        // instead.
        TlpTrg.transform.localScale = new Vector3(0, 1, 1);
        BlinkingspriteRenderer.enabled = false;
        BlinkFrameRenderer.enabled = false;
        ObstacleFrameRenderer.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
		// While the brick count is 0, every frame overwrites both texts with NotHitTarget and
		// writes that string to the "Score" pref; a hit handled later in the same frame then
		// replaces the texts with its own total.
		if (BrickTarget.count == 0)
        {
            LevelcountText.text = (NotHitTarget).ToString();
            Score.text = (NotHitTarget).ToString();

            PlayerPrefs.SetString("Score", this.Score.text);
        }

        // Brick hits are dispatched on the brick count as it stands when the flag is seen: up to
        // 4, exactly 5, 6 to 9, exactly 10, 11 to 19, and exactly 20. Each branch resets ball and
        // paddle, moves the target and every obstacle unlocked so far, then shows and saves the
        // count. Counts above 20 match no branch, so only the flag is cleared.
        if (BrickTarget.ondestroy == true)
        {
            // HitTarget is hidden on every brick hit, in every band; nothing in this class enables
            // it again.
            HitTarget.enabled = false;

            if (BrickTarget.count <= 4)
            {
                // ELN rises only in this band. If it runs four times ELN ends at 4, and every
                // later brick hit then uses 1 + (1 - 4) * 0.025 = 0.925, a 7.5 percent shrink per
                // hit.
                ELN += 1;

                Debug.Log("tblock" + BrickTarget.ondestroy);
                Debug.Log("count" + BrickTarget.count);

                // A Vector2 converts to a Vector3 with z 0. Both bounds are floats, so
                // Random.Range picks x from -1.4 to 1.4 and y from 8.25 to 9, inclusive.
                position = new Vector2(UnityEngine.Random.Range(-1.4f, 1.4f), UnityEngine.Random.Range(8.25f, 9));
                // The width is the current width times 1 + (1 - ELN) * 0.025, so it compounds.
                // From 7: ELN 1 gives factor 1 and keeps 7, ELN 2 gives 0.975 and 6.825, ELN 3
                // gives 0.95 and about 6.484, ELN 4 gives 0.925 and about 5.997. No lower bound
                // applies until the 11 to 19 band.
                TargetScale = new Vector3(Target.transform.localScale.x * (1 * (1 + ((1 - ELN) * 0.025f))), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.localScale = TargetScale;
                Target.transform.position = position;
                // Reset sequence shared by every hit branch: the paddle transform is collapsed to
                // zero scale, the ball goes back to (0, -0.75, 0) with zero velocity, and
                // Ballbeh.hasstart is cleared. The swipe check at the end of Update compares the
                // ball against this same point.
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
				Ballbeh.hasstart=false;
                print(" ball stop");
                // Here both texts show the brick count alone; later stages show sums over several
                // counts. The same string goes to the "Score" pref, which keeps it across a load
                // of the "03_Score" scene.
                LevelcountText.text = (BrickTarget.count).ToString();
                Score.text = (BrickTarget.count).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);

                // Every hit adds its total to ScoreList, which GetMax reads.
                ScoreList.Add(BrickTarget.count);

                

            }
            else if (BrickTarget.count == 5)
            {
				// OB_ELN rises only when the brick count is exactly 5, so after one such hit it is
				// 1 and stays there until restart; every later Block2 resize then uses 1 + 1 *
				// 0.015 = 1.015.
				OB_ELN += 1;

				Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
				Ballbeh.hasstart=false;
                // Block2 is placed with x from -3.3 to 3.3 and y from 1.5 to 3.2 on this hit;
                // later hits narrow y to 1.2 to 2.2.
                Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.5f, 3.2f));
                // Width is set, not multiplied: 1 * (1 + 1 * 0.015) = 1.015 when OB_ELN is 1.
                Block2Scale = new Vector3(1 * (1*(1 + (OB_ELN* 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.localScale = Block2Scale;
                Block2.transform.position = Block2pos;

                position = new Vector2(UnityEngine.Random.Range(-1.4f, 1.4f), UnityEngine.Random.Range(8.25f, 9));
                TargetScale = new Vector3(Target.transform.localScale.x * (1 * (1 + ((1 - ELN) * 0.025f))), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.localScale = TargetScale;
                Target.transform.position = position;
                LevelcountText.text = (BrickTarget.count).ToString();
                Score.text = (BrickTarget.count).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BrickTarget.count);
            }
            else if (BrickTarget.count > 5 && BrickTarget.count <= 9)
            {
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
				Ballbeh.hasstart=false;
                Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                // From here Block2's width compounds by 1.015 per hit while OB_ELN is 1: 1.015,
                // about 1.030, about 1.046. The brick bands have no cap; from the moving stage on
                // it is held at 3, which at this rate takes about 73 more hits to reach.
                Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.localScale = Block2Scale;
                Block2.transform.position = Block2pos;

                position = new Vector3(UnityEngine.Random.Range(-1.4f, 1.4f), UnityEngine.Random.Range(8.25f, 9));
                TargetScale = new Vector3(Target.transform.localScale.x * (1 * (1 + ((1 - ELN) * 0.025f))), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.localScale = TargetScale;
                Target.transform.position = position;
                LevelcountText.text = (BrickTarget.count).ToString();
                Score.text = (BrickTarget.count).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BrickTarget.count);
            }
            else if (BrickTarget.count == 10)
            {
                // KB_ELN rises only at brick count exactly 10, the hit that first gives
                // KillerBlock width.
                KB_ELN += 1;

                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
				Ballbeh.hasstart=false;
                position = new Vector2(UnityEngine.Random.Range(-1.4f, 1.4f), UnityEngine.Random.Range(8.25f, 9));
                TargetScale = new Vector3(Target.transform.localScale.x * (1 * (1 + ((1 - ELN) * 0.025f))), Target.transform.localScale.y, Target.transform.localScale.z);
                Target.transform.localScale = TargetScale;
                Target.transform.position = position;

                Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.localScale = Block2Scale;
                Block2.transform.position = Block2pos;


                // KillerBlock's y range, 2.6 to 3.3 here and 2.7 to 3.3 later, sits above Block2's
                // band of 1.2 to 2.2, so the two position bands do not overlap.
                KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.6f, 3.3f));
                // Set outright: with KB_ELN 1 the width is 1 + 1 * 0.05 = 1.05. Later hits
                // multiply by 1 + KB_ELN * 0.015, so 1.05 becomes about 1.066, then about 1.082.
                KillerBlockScale = new Vector3(1 * (1 *(1 + (KB_ELN * 0.05f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                KillerBlock.transform.localScale = KillerBlockScale;
                KillerBlock.transform.position = KillerBlockPos;


                LevelcountText.text = (BrickTarget.count).ToString();
                Score.text = (BrickTarget.count).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BrickTarget.count);
            }
            else if (BrickTarget.count > 10 && BrickTarget.count <= 19)
            {
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
				Ballbeh.hasstart=false;
                // In this band the target's x range widens to -2.7 to 2.7.
                position = new Vector2(UnityEngine.Random.Range(-2.7f, 2.7f), UnityEngine.Random.Range(8.25f, 9));
                TargetScale = new Vector3(Target.transform.localScale.x * (1 * (1 + ((1 - ELN) * 0.025f))), Target.transform.localScale.y, Target.transform.localScale.z);
                // The floor tests the computed width: at 0.75 or below the target is pinned to
                // exactly 0.75. While the factor is at most 1, every later hit computes 0.75 or
                // less from there, so the width stays pinned.
                if (TargetScale.x <= 0.75f)
                {
                    Target.transform.localScale = new Vector3(0.75f, Target.transform.localScale.y, Target.transform.localScale.z);
                }
                else { Target.transform.localScale = TargetScale; }
                

                Target.transform.position = position;

                Block2pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(1.2f, 2.2f));
                Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);
                Block2.transform.localScale = Block2Scale;
                Block2.transform.position = Block2pos;

                // KillerBlock compounds by 1 + KB_ELN * 0.015 per hit, with no cap in the brick
                // stage.
                KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(2.7f, 3.3f));
                KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                KillerBlock.transform.localScale = KillerBlockScale;
                KillerBlock.transform.position = KillerBlockPos;


                LevelcountText.text = (BrickTarget.count).ToString();
                Score.text = (BrickTarget.count).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BrickTarget.count);
            }
            else if (BrickTarget.count == 20)
            {
                // From this hit on the moving target takes over: the plain target drops to zero
                // width and the moving target gets its first width below. No new position is
                // chosen for the plain target.
                Target.transform.localScale = new Vector3(0, 1, 1);

                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
				Ballbeh.hasstart=false;
                // Random.Range(8, 9) has two int arguments, so the int overload runs; its upper
                // bound is exclusive, so y is always 8 and the two points differ only in x. The
                // same holds wherever these int bounds recur.
                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                Vector3 TgPos2 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                // Set outright from 3: with MT_ELN at 0, 3 * (1 + (1 - 0) * 0.025) = 3.075. The
                // width is written to MovingTarget after Block2's values are computed.
                Vector3 TargetScale = new Vector3((3 * (1*(1 + (1-MT_ELN) * 0.025f))), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                MvTrg.pos1 = TgPos1;
                MvTrg.pos2 = TgPos2;
                
                Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Block2Scale = new Vector3(Block2.transform.localScale.x * (1 *(1*(1 + (OB_ELN * 0.015f)))), Block2.transform.localScale.y, Block2.transform.localScale.z);
                
                MovingTarget.transform.localScale = TargetScale;
                Block2.transform.localScale = Block2Scale;
                Block2.transform.position = Block2pos;
                
                KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                KillerBlock.transform.localScale = KillerBlockScale;
                KillerBlock.transform.position = KillerBlockPos;


                LevelcountText.text = (BrickTarget.count).ToString();
                Score.text = (BrickTarget.count).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BrickTarget.count);
            }
            

            // Cleared here and again after the killer check, so each brick hit is handled once, on
            // the frame its flag is first seen.
            BrickTarget.ondestroy = false;
        }
        else if (KlBlc.OnDestroy == true)
        {

            // Only reached on frames without a brick hit. With Pc.WKillOver set the score scene is
            // requested, but LoadScene completes in a later frame, so the reset below and the rest
            // of this Update still run.
            if (Pc.WKillOver == true)
            {
                // Before each scene change the banner is hidden and the current scene's name is
                // stored under "LastSceneLoaded"; every exit to "03_Score" in Update repeats this
                // pair.
                BanerAdLaunch.Instance.HideBannerAd(false);
                PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
                SceneManager.LoadScene("03_Score");
            }

            // Without Pc.WKillOver, a killer hit only resets ball and paddle; the target,
            // obstacles, counts and score stay as they were.
            Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
            Ball.transform.position = new Vector3(0, -0.75f, 0);
            Ballrig2D.velocity = Vector3.zero;
			Ballbeh.hasstart=false;

        }

		// Both flags are cleared every frame whether handled or not. If the killer flag is raised
		// on the same frame as a brick flag, only the brick branch runs and the killer flag is
		// cleared without its reset.
		KlBlc.OnDestroy = false;
        BrickTarget.ondestroy = false;
        
        // MT_ELN rises on every moving hit before the band is picked, so the first hit uses factor
        // 1 + (1 - 1) * 0.025 = 1 and each later one a smaller factor. Bands follow the moving
        // count as for bricks: up to 4, 5, 6 to 9, 10, 11 to 19 and 20; above 20 nothing but the
        // flag reset happens.
        if (MvTrg.ondestroy == true)
        {
            MT_ELN += 1;

            if (MvTrg.count <= 4)
            {
                // The displayed total adds the brick count to the moving count; with a brick count
                // of 20 and a moving count of 3 it shows 23.
                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
				Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                Vector3 TgPos2 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));

                // From 3.075 the widths run: MT_ELN 1, factor 1, 3.075; MT_ELN 2, factor 0.975,
                // about 2.998; MT_ELN 3, factor 0.95, about 2.848. Every moving band applies the
                // 0.75 floor below.
                Vector3 TargetScale = new Vector3(MovingTarget.transform.localScale.x * (1 * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);

                MvTrg.pos1 = TgPos1;
                MvTrg.pos2 = TgPos2;

                if (TargetScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }
                else { MovingTarget.transform.localScale = TargetScale; }


                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);
                
                Block2.transform.position = Block2pos;

                // Position is written before the capped scale; a computed width of 3 or more is
                // set to exactly 3. From this stage on, Block2 and KillerBlock are both held at 3.
                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                KillerBlock.transform.position = KillerBlockPos;

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }


                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                LevelcountText.text = (MovingTrgCount).ToString();
                Score.text = (MovingTrgCount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);

                ScoreList.Add(MovingTrgCount);

            }
            else if (MvTrg.count == 5)
            {
				// MB_ELN rises only at moving count exactly 5, the hit that first gives Block1
				// width.
				MB_ELN += 1;

                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
				Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                Vector3 TgPos2 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));

                Vector3 TargetScale = new Vector3(MovingTarget.transform.localScale.x * (1 * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);

                MvTrg.pos1 = TgPos1;
                MvTrg.pos2 = TgPos2;

                if (TargetScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }
                else { MovingTarget.transform.localScale = TargetScale; }


                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);


                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                // Two random points with y from 3.6 to 4.4, above the killer block's band, go to
                // MovingBlock as pos1 and pos2; each later band that resizes Block1 draws a fresh
                // pair.
                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                // Set outright from 1: with MB_ELN 1, Block1's width is 1 + 1 * 0.05 = 1.05.
                Vector3 MovingBlock3Scale = new Vector3(1 * (1*(1 + (MB_ELN * 0.05f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                Block1.transform.localScale = MovingBlock3Scale;



                LevelcountText.text = (MovingTrgCount).ToString();
                Score.text = (MovingTrgCount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(MovingTrgCount);

            }
            else if (MvTrg.count > 5 && MvTrg.count <= 9)
            {
                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
				Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                Vector3 TgPos2 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));



                Vector3 TargetScale = new Vector3(MovingTarget.transform.localScale.x * (1 * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);

                MvTrg.pos1 = TgPos1;
                MvTrg.pos2 = TgPos2;

                if (TargetScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }
                else { MovingTarget.transform.localScale = TargetScale; }




                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;

                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                // Block1 compounds by 1 + MB_ELN * 0.015 per hit, 1.015 while MB_ELN is 1: 1.05,
                // about 1.066, about 1.082. It has no cap until the moving count reaches 20.
                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN * 0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                Block1.transform.localScale = MovingBlock3Scale;



                LevelcountText.text = (MovingTrgCount).ToString();
                Score.text = (MovingTrgCount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);

                ScoreList.Add(MovingTrgCount);

            }
            else if (MvTrg.count == 10)
            {
                // MK_ELN rises only at moving count exactly 10, the hit that first gives
                // MovingKiller width.
                MK_ELN += 1;

                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
				Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                Vector3 TgPos2 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));



                // This band alone uses 0.015 in the moving target's factor. With MT_ELN 10 it
                // gives 1 + (1 - 10) * 0.015 = 0.865, where the other bands' 0.025 would give
                // 0.775.
                Vector3 TargetScale = new Vector3(MovingTarget.transform.localScale.x * (1 * (1 + (1 - MT_ELN) * 0.015f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);

                MvTrg.pos1 = TgPos1;
                MvTrg.pos2 = TgPos2;

                if (TargetScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }
                else { MovingTarget.transform.localScale = TargetScale; }



                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }


                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 *(1*(1 + (MB_ELN * 0.015f)))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                Block1.transform.localScale = MovingBlock3Scale;



                // MvKiller receives two random points with y from 4.6 to 5.4, above Block1's 3.6
                // to 4.4 band; later bands draw a fresh pair on every hit.
                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                // Set outright: with MK_ELN 1, MovingKiller's width is 1 + 1 * 0.05 = 1.05; later
                // hits multiply it by 1.015 while MK_ELN is 1.
                Vector3 MovingKillerScale = new Vector3(1 *(1*(1 + (MK_ELN * 0.05f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                MovingKiller.transform.localScale = MovingKillerScale;


                LevelcountText.text = (MovingTrgCount).ToString();
                Score.text = (MovingTrgCount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);

                ScoreList.Add(MovingTrgCount);

            }
            else if (MvTrg.count > 10 && MvTrg.count <= 19)
            {
                MovingTrgCount = BrickTarget.count + MvTrg.count;

                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
				Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                Vector3 TgPos2 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));



                Vector3 TargetScale = new Vector3(MovingTarget.transform.localScale.x * (1 * (1 + (1 - MT_ELN) * 0.025f)), MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);

                MvTrg.pos1 = TgPos1;
                MvTrg.pos2 = TgPos2;

                if (TargetScale.x <= 0.75f)
                {
                    MovingTarget.transform.localScale = new Vector3(0.75f, MovingTarget.transform.localScale.y, MovingTarget.transform.localScale.z);
                }
                else { MovingTarget.transform.localScale = TargetScale; }



                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;

                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN *0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                Block1.transform.localScale = MovingBlock3Scale;


                

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                // No cap on MovingKiller in this band; it is held at 2 from moving count 20 on,
                // except in the first blinking band.
                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                MovingKiller.transform.localScale = MovingKillerScale;
                

                LevelcountText.text = (MovingTrgCount).ToString();
                Score.text = (MovingTrgCount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(MovingTrgCount);
            }
            else if (MvTrg.count == 20)
            {

                MovingTrgCount = BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
				Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                // Unlike the (0, 1, 1) used elsewhere, the moving target is collapsed on all three
                // axes; restart later sets it back to (0, 1, 1).
                MovingTarget.transform.localScale = new Vector3(0, 0, 0);


                // The blinking target and its frame get one shared point; y is always 8 here
                // because both bounds are ints.
                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(8, 9));

                // Set outright from 3: with BLT_ELN at 0, 3 * (1 + 1 * 0.025) = 3.075, written to
                // both the blinking target and its frame.
                Vector3 BlkTgScale1 = new Vector3(3 * (1*(1 + (1-BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = TgPos1;
                BlinkFrame.transform.position = TgPos1;
                BlinkTarget.transform.localScale = BlkTgScale1;
                BlinkFrame.transform.localScale = BlkTgScale1;
                // Both calls use int bounds, so the upper bound is excluded: time_On is 1 or 2 and
                // time_Off is 2 or 3, converted on assignment.
                BlkTg.time_On = UnityEngine.Random.Range(1, 3);
                BlkTg.time_Off = UnityEngine.Random.Range(2, 4);
                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));



                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }


                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 *(1*(1 + (MB_ELN * 0.015f)))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                // In this step and in later ones, the moving block's y and z are taken from Block2
                // when capped.
                if (MovingBlock3Scale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }


                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                // As with Block1 above, a capped MovingKiller takes y and z from another object,
                // here KillerBlock.
                if (MovingKillerScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { MovingKiller.transform.localScale = MovingKillerScale; }

                LevelcountText.text = (MovingTrgCount).ToString();
                Score.text = (MovingTrgCount).ToString();

                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(MovingTrgCount);
            }

            MvTrg.ondestroy = false;
        }
        else if (MvKiller.ondestroy == true)
        {

            // Same handling as the killer block above: with Pc.WKillOver the score scene is
            // requested, and either way ball and paddle are reset. It runs only on frames with no
            // moving-target hit.
            if (Pc.WKillOver == true)
            {
                BanerAdLaunch.Instance.HideBannerAd(false);
                PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
                SceneManager.LoadScene("03_Score");
            }

            Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
            Ball.transform.position = new Vector3(0, -0.75f, 0);
            Ballrig2D.velocity = Vector3.zero;
			Ballbeh.hasstart = false;

		}
		// Both are cleared every frame regardless; a moving-killer flag raised together with a
		// moving-target flag is cleared without its branch running.
		MvKiller.ondestroy = false;
        MvTrg.ondestroy = false;

        // BLT_ELN rises on every blinking hit before the band is picked. Bands here are up to 9,
        // 10, 11 to 19, 20, 21 to 29 and 30, with BlinkOB, Block4 and the teleporting target first
        // given width at 10, 20 and 30. Counts above 30 match none.
        if (BlkTg.ondestroy == true)

        {
            BLT_ELN += 1;

            if (BlkTg.count <= 9)
            {
                // The displayed total sums blinking, brick and moving counts; brick 20, moving 20
                // and blinking 1 give 41.
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(8, 9));
                // From 3.075: BLT_ELN 1 keeps 3.075, BLT_ELN 2 gives about 2.998, BLT_ELN 3 about
                // 2.848. This band has no floor; the 0.75 floor starts at blinking count 10.
                Vector3 BlkTgScale1 = new Vector3(BlinkTarget.transform.localScale.x * (1 * (1 + (1-BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = TgPos1;
                BlinkFrame.transform.position = TgPos1;

                BlinkTarget.transform.localScale = BlkTgScale1;
                BlinkFrame.transform.localScale = BlkTgScale1;
                // Int bounds again: time_On is always 2, since Random.Range(2, 3) can only return
                // 2, and time_Off is 2, 3 or 4.
                BlkTg.time_On = UnityEngine.Random.Range(2, 3);
                BlkTg.time_Off = UnityEngine.Random.Range(2, 5);

                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;

                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN * 0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                // In this band Block1's cap is 3; the moving-stage hit at 20 and all later
                // blinking and teleport hits use 2.
                if (MovingBlock3Scale.x >= 3)
                {
                    Block1.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                // MovingKiller is uncapped in this band only; its width is the compounded value
                // with no upper bound.
                MovingKiller.transform.localScale = MovingKillerScale;
                LevelcountText.text = (BlinkTrgcount).ToString();
                Score.text = (BlinkTrgcount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BlinkTrgcount);

            }
            else if (BlkTg.count == 10)
            {
                // BLO_ELN rises only at blinking count exactly 10, the hit that first gives
                // BlinkOB width.
                BLO_ELN += 1;

                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                // A float upper bound selects the float overload, so y ranges over 6 to 6.5
                // inclusive. BlinkOB and ObstacleFrame take the same point and, below, the same
                // scale.
                Vector3 OBPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6, 6.5f));

                // Set outright: with BLO_ELN 1 the width is 1 + 1 * 0.05 = 1.05.
                Vector3 BlkOBScale1 = new Vector3(1 * (1 * (1 + (BLO_ELN * 0.05f))), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = OBPos;
                BlinkOB.transform.localScale = BlkOBScale1;

                ObstacleFrame.transform.position = OBPos;
                ObstacleFrame.transform.localScale = BlkOBScale1;

                // Float bounds: BlkOb's time_On lies in 1.5 to 2.5 and its time_Off in 2.5 to 4.5.
                BlkOb.time_On = UnityEngine.Random.Range(1.5f, 2.5f);
                BlkOb.time_Off = UnityEngine.Random.Range(2.5f, 4.5f);

                

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(8, 9));

                Vector3 BlkTgScale1 = new Vector3(BlinkTarget.transform.localScale.x * (1 *(1 + (1-BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = TgPos1;
                BlinkFrame.transform.position = TgPos1;

                // Pinned at 0.75 when the computed width is 0.75 or less; the frame copies y and z
                // from the already updated blinking target, so the two still match.
                if (BlkTgScale1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else { BlinkTarget.transform.localScale = BlkTgScale1;
                    BlinkFrame.transform.localScale = BlkTgScale1;
                }

                BlkTg.time_On = UnityEngine.Random.Range(2, 3);
                BlkTg.time_Off = UnityEngine.Random.Range(2, 5);



                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                // Here KillerBlock's factor uses 0.05, not 0.015: with KB_ELN 1 this hit
                // multiplies by 1.05 instead of 1.015.
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.05f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                // Block1 also uses 0.05 on this hit, multiplying by 1.05 when MB_ELN is 1, and is
                // then capped at 2.
                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN * 0.05f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                if (MovingBlock3Scale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                if (MovingKillerScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { MovingKiller.transform.localScale = MovingKillerScale; }

                LevelcountText.text = (BlinkTrgcount).ToString();
                Score.text = (BlinkTrgcount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count >= 11 && BlkTg.count <= 19)
            {
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                Vector3 OBPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6, 6.5f));

                // BlinkOB now compounds by 1 + BLO_ELN * 0.015, with no cap in this band: 1.05,
                // about 1.066, about 1.082.
                Vector3 BlkOBScale1 = new Vector3(BlinkOB.transform.localScale.x * (1 * (1 + (BLO_ELN * 0.015f))), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = OBPos;
                BlinkOB.transform.localScale = BlkOBScale1;

                ObstacleFrame.transform.position = OBPos;
                ObstacleFrame.transform.localScale = BlkOBScale1;

                BlkOb.time_On = UnityEngine.Random.Range(1.5f, 2.5f);
                BlkOb.time_Off = UnityEngine.Random.Range(2.5f, 4.5f);



                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(8, 9));

                Vector3 BlkTgScale1 = new Vector3(BlinkTarget.transform.localScale.x * (1 * (1 + (1-BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = TgPos1;
                BlinkFrame.transform.position = TgPos1;

                if (BlkTgScale1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else { BlinkTarget.transform.localScale = BlkTgScale1;
                    BlinkFrame.transform.localScale = BlkTgScale1;
                }

                // A float lower bound selects the float overload, giving time_On from 1.5 to 3
                // inclusive; time_Off still uses int bounds and is 2, 3 or 4.
                BlkTg.time_On = UnityEngine.Random.Range(1.5f, 3);
                BlkTg.time_Off = UnityEngine.Random.Range(2, 5);



                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);


                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN * 0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                if (MovingBlock3Scale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                if (MovingKillerScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { MovingKiller.transform.localScale = MovingKillerScale; }

                LevelcountText.text = (BlinkTrgcount).ToString();
                Score.text = (BlinkTrgcount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count == 20)
            {
                // BLK_ELN rises only at blinking count exactly 20, the hit that first gives Block4
                // width.
                BLK_ELN += 1;

                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 OBPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6, 6.4f));

                Vector3 BlkOBScale1 = new Vector3(BlinkOB.transform.localScale.x * (1 * (1 + (BLO_ELN * 0.015f))), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = OBPos;

                ObstacleFrame.transform.position = OBPos;

                // BlinkOB's cap is 1.5 at count 20, 3 in the 21 to 29 band, and 1.5 again at 30
                // and on teleport hits. A width that grew past 1.5 in the middle band is therefore
                // cut back to 1.5 at count 30.
                if (BlkOBScale1.x >= 1.5)
                {
                    BlinkOB.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else { BlinkOB.transform.localScale = BlkOBScale1;
                    ObstacleFrame.transform.localScale = BlkOBScale1;
                }

                BlkOb.time_On = UnityEngine.Random.Range(2f, 3f);
                BlkOb.time_Off = UnityEngine.Random.Range(3f, 5f);


                // Set outright: with BLK_ELN 1, Block4 gets 1 + 1 * 0.05 = 1.05 and a y from 6.7
                // to 7.3, above BlinkOB's 6 to 6.4 band. KillerFrame gets the same values.
                Vector3 BlinkKillerScale = new Vector3(1 * (1 * (1 + (BLK_ELN * 0.05f))), Block4.transform.localScale.y, Block4.transform.localScale.z);
                Vector3 BlkKlPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6.7f, 7.3f));

                Block4.transform.position = BlkKlPos;
                Block4.transform.localScale = BlinkKillerScale;

                KillerFrame.transform.position = BlkKlPos;
                KillerFrame.transform.localScale = BlinkKillerScale;

                // Float bounds for BlkKl: time_On from 2 to 3, time_Off from 3 to 5.
                BlkKl.time_On = UnityEngine.Random.Range(2f, 3f);
                BlkKl.time_Off = UnityEngine.Random.Range(3f, 5f);

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(8, 9));

                Vector3 BlkTgScale1 = new Vector3(BlinkTarget.transform.localScale.x * (1 *(1*(1 + (1-BLT_ELN) * 0.025f))), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = TgPos1;
                BlinkFrame.transform.position = TgPos1;

                if (BlkTgScale1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else { BlinkTarget.transform.localScale = BlkTgScale1;
                    BlinkFrame.transform.localScale = BlkTgScale1;
                }

                BlkTg.time_On = UnityEngine.Random.Range(1.5f, 3);
                BlkTg.time_Off = UnityEngine.Random.Range(2, 5);



                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 *(1*(1 + (OB_ELN * 0.015f)))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN * 0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                if (MovingBlock3Scale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                if (MovingKillerScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { MovingKiller.transform.localScale = MovingKillerScale; }

                LevelcountText.text = (BlinkTrgcount).ToString();
                Score.text = (BlinkTrgcount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count >= 21 && BlkTg.count <= 29)
            {
                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;


                Vector3 OBPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6, 6.4f));

                Vector3 BlkOBScale1 = new Vector3(BlinkOB.transform.localScale.x * (1 *(1*(1 + (BLO_ELN * 0.015f)))), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = OBPos;

                ObstacleFrame.transform.position = OBPos;

                // In this band only, BlinkOB's cap is 3 rather than 1.5.
                if (BlkOBScale1.x >= 3)
                {
                    BlinkOB.transform.localScale = new Vector3(3, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(3, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else { BlinkOB.transform.localScale = BlkOBScale1;
                    ObstacleFrame.transform.localScale = BlkOBScale1;
                }

                BlkOb.time_On = UnityEngine.Random.Range(2f, 3f);
                BlkOb.time_Off = UnityEngine.Random.Range(3f, 5f);


                // Block4 compounds by 1 + BLK_ELN * 0.015 and is held at 1.5; KillerFrame follows
                // it in both cases.
                Vector3 BlinkKillerScale = new Vector3(Block4.transform.localScale.x * (1 * (1 + (BLK_ELN * 0.015f))), Block4.transform.localScale.y, Block4.transform.localScale.z);
                Vector3 BlkKlPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6.7f, 7.3f));

                Block4.transform.position = BlkKlPos;
                KillerFrame.transform.position = BlkKlPos;

                if (BlinkKillerScale.x >= 1.5)
                {
                    Block4.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                    KillerFrame.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                }
                else { Block4.transform.localScale = BlinkKillerScale;
                    KillerFrame.transform.localScale = BlinkKillerScale;
                }

                BlkKl.time_On = UnityEngine.Random.Range(2f, 3f);
                BlkKl.time_Off = UnityEngine.Random.Range(3f, 5f);

                Vector3 TgPos1 = new Vector3(UnityEngine.Random.Range(-3.2f, 3.2f), UnityEngine.Random.Range(8, 9));

                Vector3 BlkTgScale1 = new Vector3(BlinkTarget.transform.localScale.x * (1 * (1 + (1-BLT_ELN) * 0.025f)), BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);

                BlinkTarget.transform.position = TgPos1;
                
                BlinkFrame.transform.position = TgPos1;

                if (BlkTgScale1.x <= 0.75f)
                {
                    BlinkTarget.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                    BlinkFrame.transform.localScale = new Vector3(0.75f, BlinkTarget.transform.localScale.y, BlinkTarget.transform.localScale.z);
                }
                else { BlinkTarget.transform.localScale = BlkTgScale1;
                    BlinkFrame.transform.localScale = BlkTgScale1;
                }

                BlkTg.time_On = UnityEngine.Random.Range(1.5f, 3);
                // With a float lower bound, time_Off now ranges over 2.5 to 5.
                BlkTg.time_Off = UnityEngine.Random.Range(2.5f, 5);



                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN * 0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                if (MovingBlock3Scale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                if (MovingKillerScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { MovingKiller.transform.localScale = MovingKillerScale; }

                LevelcountText.text = (BlinkTrgcount).ToString();
                Score.text = (BlinkTrgcount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            else if (BlkTg.count == 30)
            {
                // TET_ELN goes from 0 to 1 on this hit, so the teleporting target's first width
                // below is 3 * (1 + 0 * 0.025) = 3.
                TET_ELN += 1;

                BlinkTrgcount = BlkTg.count + BrickTarget.count + MvTrg.count;
                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                // The blinking target and its frame collapse to zero width as the teleporting
                // target takes over.
                Vector3 DisappearScale = new Vector3(0, 1, 1);
                BlinkTarget.transform.localScale = DisappearScale;
                BlinkFrame.transform.localScale = DisappearScale;

                Vector3 TlpScale = new Vector3(3 * (1 * (1 + (1 - TET_ELN) * 0.025f)), TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);
                // teldest is placed at a fixed point until the first teleport hit, which moves it
                // to a random one.
                Vector3 TgDest = new Vector3(-2.27f, 8.9f, 10);
                TlpTrg.teldest.position = TgDest;
                TlpTrg.transform.localScale = TlpScale;

                Vector3 OBPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6, 6.4f));

                Vector3 BlkOBScale1 = new Vector3(BlinkOB.transform.localScale.x * (1 * (1 + (BLO_ELN *  0.015f))), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = OBPos;

                ObstacleFrame.transform.position = OBPos;

                if (BlkOBScale1.x >= 1.5)
                {
                    BlinkOB.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else { BlinkOB.transform.localScale = BlkOBScale1;
                    ObstacleFrame.transform.localScale = BlkOBScale1;
                }

                BlkOb.time_On = UnityEngine.Random.Range(2f, 3f);
                BlkOb.time_Off = UnityEngine.Random.Range(3f, 5f);


                Vector3 BlinkKillerScale = new Vector3(Block4.transform.localScale.x * (1 * (1 + (BLK_ELN * 0.015f))), Block4.transform.localScale.y, Block4.transform.localScale.z);
                Vector3 BlkKlPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6.7f, 7.3f));

                Block4.transform.position = BlkKlPos;

                KillerFrame.transform.position = BlkKlPos;

                if (BlinkKillerScale.x >= 1.5)
                {
                    Block4.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                    KillerFrame.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                }
                else { Block4.transform.localScale = BlinkKillerScale;
                    KillerFrame.transform.localScale = BlinkKillerScale;
                }

                BlkKl.time_On = UnityEngine.Random.Range(2f, 3f);
                BlkKl.time_Off = UnityEngine.Random.Range(3f, 5f);

                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 +(OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN *  0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                if (MovingBlock3Scale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                if (MovingKillerScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { MovingKiller.transform.localScale = MovingKillerScale; }

                LevelcountText.text = (BlinkTrgcount).ToString();
                Score.text = (BlinkTrgcount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(BlinkTrgcount);
            }
            BlkTg.ondestroy = false;
        }
        else if (BlkKl.OnDestroy == true)
        {

            // Handled like the other killers, and only on frames with no blinking-target hit.
            if (Pc.WKillOver == true)
            {
                BanerAdLaunch.Instance.HideBannerAd(false);
                PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
                SceneManager.LoadScene("03_Score");
            }

            Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
            Ball.transform.position = new Vector3(0, -0.75f, 0);
            Ballrig2D.velocity = Vector3.zero;
			Ballbeh.hasstart = false;

        }

		// Cleared every frame, whether or not the branch above ran.
		BlkKl.OnDestroy = false;

        BlkTg.ondestroy = false;



        // The teleport flag is cleared only inside its own block. The count test accepts any count
        // of 0 or more, so each teleport hit takes the same single path, with no bands.
        if (TlpTrg.OnDestroy == true)
        {
            if (TlpTrg.count >= 0)
            {
                // TET_ELN keeps rising per hit: starting from 3, TET_ELN 2 gives 3 * 0.975 = 2.925
                // and TET_ELN 3 about 2.779, until the 0.75 floor below.
                TET_ELN++;

                Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
                Ball.transform.position = new Vector3(0, -0.75f, 0);
                Ballrig2D.velocity = Vector3.zero;
                Ballbeh.hasstart = false;

                // The displayed total now adds all four target counts.
                Telepcount = TlpTrg.count + BlkTg.count + BrickTarget.count + MvTrg.count;

                Vector3 TlpScale = new Vector3(TelepTrg.transform.localScale.x * (1 * (1 + (1 - TET_ELN) * 0.025f)), TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);

                Vector3 TlpPos1 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));
                Vector3 TlpPos2 = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(8, 9));

                // The target and teldest share the first random point and teldestend takes the
                // second; y of both points is always 8 because the bounds are ints.
                TelepTrg.transform.position = TlpPos1;
                TlpTrg.teldest.position = TlpPos1;
                TlpTrg.teldestend.position = TlpPos2;
                // TlpTrg's transform gets the unfloored scale first; the branch below then writes
                // the floored or unfloored x to TelepTrg and to both teldest transforms.
                TlpTrg.transform.localScale = TlpScale;

                if (TlpScale.x <= 0.75f)
                {
                    TelepTrg.transform.localScale = new Vector3(0.75f, TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);
                    TlpTrg.teldest.localScale = new Vector3(0.75f, TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);
                    TlpTrg.teldestend.localScale = new Vector3(0.75f, TelepTrg.transform.localScale.y, TelepTrg.transform.localScale.z);
                }
                else { TelepTrg.transform.localScale = TlpScale;
                    TlpTrg.teldest.localScale = TlpScale;

                    TlpTrg.teldestend.localScale = TlpScale;
                }

                Vector3 OBPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6, 6.4f));

                Vector3 BlkOBScale1 = new Vector3(BlinkOB.transform.localScale.x * (1 * (1 + (BLO_ELN * 0.015f))), BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);

                BlinkOB.transform.position = OBPos;

                ObstacleFrame.transform.position = OBPos;

                if (BlkOBScale1.x >= 1.5)
                {
                    BlinkOB.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                    ObstacleFrame.transform.localScale = new Vector3(1.5f, BlinkOB.transform.localScale.y, BlinkOB.transform.localScale.z);
                }
                else { BlinkOB.transform.localScale = BlkOBScale1;
                    ObstacleFrame.transform.localScale = BlkOBScale1;
                }

                // Blink timings for both BlkOb and BlkKl narrow here: on from 1.8 to 3, off from
                // 3.5 to 4.
                BlkOb.time_On = UnityEngine.Random.Range(1.8f, 3);
                BlkOb.time_Off = UnityEngine.Random.Range(3.5f, 4);


                Vector3 BlinkKillerScale = new Vector3(Block4.transform.localScale.x * (1 * (1 +(BLK_ELN * 0.015f))), Block4.transform.localScale.y, Block4.transform.localScale.z);
                Vector3 BlkKlPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(6.8f, 7.3f));

                Block4.transform.position = BlkKlPos;

                KillerFrame.transform.position = BlkKlPos;

                if (BlinkKillerScale.x >= 1.5)
                {
                    Block4.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                    KillerFrame.transform.localScale = new Vector3(1.5f, Block4.transform.localScale.y, Block4.transform.localScale.z);
                }
                else { Block4.transform.localScale = BlinkKillerScale;
                    KillerFrame.transform.localScale = BlinkKillerScale;
                }

                
                BlkKl.time_On = UnityEngine.Random.Range(1.8f, 3);
                BlkKl.time_Off = UnityEngine.Random.Range(3.5f, 4);


                Vector3 Block2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(1.2f, 2.2f));
                Vector3 Block2Scale = new Vector3(Block2.transform.localScale.x * (1 * (1 + (OB_ELN * 0.015f))), Block2.transform.localScale.y, Block2.transform.localScale.z);

                if (Block2Scale.x >= 3)
                {
                    Block2.transform.localScale = new Vector3(3, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block2.transform.localScale = Block2Scale; }

                Block2.transform.position = Block2pos;


                Vector3 KillerBlockPos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(2.7f, 3.3f));
                Vector3 KillerBlockScale = new Vector3(KillerBlock.transform.localScale.x * (1 * (1 + (KB_ELN * 0.015f))), KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);

                if (KillerBlockScale.x >= 3)
                {
                    KillerBlock.transform.localScale = new Vector3(3, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { KillerBlock.transform.localScale = KillerBlockScale; }

                KillerBlock.transform.position = KillerBlockPos;


                Vector3 Block1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));
                Vector3 Block3pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(3.6f, 4.4f));


                MovingBlock.pos1 = Block1pos;
                MovingBlock.pos2 = Block3pos;

                Vector3 MovingBlock3Scale = new Vector3(Block1.transform.localScale.x * (1 * (1 + (MB_ELN * 0.015f))), Block1.transform.localScale.y, Block1.transform.localScale.z);

                if (MovingBlock3Scale.x >= 2)
                {
                    Block1.transform.localScale = new Vector3(2, Block2.transform.localScale.y, Block2.transform.localScale.z);
                }
                else { Block1.transform.localScale = MovingBlock3Scale; }

                Vector3 MovingKiller1pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));
                Vector3 MovingKiller2pos = new Vector3(UnityEngine.Random.Range(-3.3f, 3.3f), UnityEngine.Random.Range(4.6f, 5.4f));


                MvKiller.pos1 = MovingKiller1pos;
                MvKiller.pos2 = MovingKiller2pos;

                Vector3 MovingKillerScale = new Vector3(MovingKiller.transform.localScale.x * (1 * (1 + (MK_ELN * 0.015f))), MovingKiller.transform.localScale.y, MovingKiller.transform.localScale.z);

                if (MovingKillerScale.x >= 2)
                {
                    MovingKiller.transform.localScale = new Vector3(2, KillerBlock.transform.localScale.y, KillerBlock.transform.localScale.z);
                }
                else { MovingKiller.transform.localScale = MovingKillerScale; }


                LevelcountText.text = (Telepcount).ToString();
                Score.text = (Telepcount).ToString();
                PlayerPrefs.SetString("Score", this.Score.text);
                ScoreList.Add(Telepcount);
            }
            TlpTrg.OnDestroy = false;
        }

        // Restart is checked after all hit handling, so on a frame with both, the reset overwrites
        // what the hit just set. Counts on the target components are zeroed directly from here.
        if (Lm.Restart == true)
        {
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

            // Both counts were just zeroed, so this is 0 and both texts show 0. The "Score" pref
            // is not written here; on the next frame the count-0 check at the top of Update shows
            // and stores NotHitTarget.
            MovingTrgCount = BrickTarget.count + MvTrg.count;
            Pc.paddle.transform.localScale = new Vector3(0, 0, 0);
            Ball.transform.position = new Vector3(0, -0.75f, 0);
            Ballrig2D.velocity = Vector3.zero;
            Ballbeh.hasstart = false;

            // The plain target goes back to a fixed 7 by 2 size at (0, 7.57).
            Target.transform.localScale = new Vector3(7, 2, Target.transform.localScale.z);
            Target.transform.position = new Vector3(0, 7.57f, 0);

            // Every object returns to zero width, so the next hits that unlock them set their
            // widths outright again from restarted counters.
            Block2.transform.localScale = new Vector3(0, 1, 1);
            Block1.transform.localScale = new Vector3(0, 1, 1);
            KillerBlock.transform.localScale = new Vector3(0, 1, 1);
            Block4.transform.localScale = new Vector3(0, 1, 1);
            ObstacleFrame.transform.localScale = new Vector3(0, 1, 1);
            BlinkTarget.transform.localScale = new Vector3(0, 1, 1);
            BlinkFrame.transform.localScale = new Vector3(0, 1, 1);
            KillerFrame.transform.localScale = new Vector3(0, 1, 1);
            MovingTarget.transform.localScale = new Vector3(0, 1, 1);
            MovingKiller.transform.localScale = new Vector3(0, 1, 1);
            BlinkOB.transform.localScale = new Vector3(0, 1, 1);
            TelepTrg.transform.localScale = new Vector3(0, 1, 1);

            LevelcountText.text = (MovingTrgCount).ToString();
            Score.text = (MovingTrgCount).ToString();
        }

		// Lm.Restart and Pc.PaddleOver are set back to false on every frame, and the brick flag a
		// third time.
		Lm.Restart=false;
        BrickTarget.ondestroy = false;
        Pc.PaddleOver = false;

        // A ball below y -12 ends the run: ShowInterAd is raised and saved at once with
        // PlayerPrefs.Save, then the score scene is loaded as in the killer branches.
        if (this.Ball.transform.position.y <= -12f)
        {
            ShowInterAd += 1;
            PlayerPrefs.SetInt("ShowInterAd", ShowInterAd);
            PlayerPrefs.Save();
            BanerAdLaunch.Instance.HideBannerAd(false);
            PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
            SceneManager.LoadScene("03_Score");
        }

        // && short-circuits, so Pc.SwipeCount() runs only while the ball is at the reset point.
        // Unity's Vector3 == allows a tiny tolerance, so a ball left there after any reset passes
        // the first test.
        if (this.Ball.transform.position == new Vector3(0, -0.75f, 0) && Pc.SwipeCount() < 0)
        {
            BanerAdLaunch.Instance.HideBannerAd(false);
            PlayerPrefs.SetString("LastSceneLoaded", SceneManager.GetActiveScene().name);
            SceneManager.LoadScene("03_Score");
        }
    }


    /// <summary>
    /// Returns the highest recorded total. The list is sorted in place, ascending, so the last
    /// entry is the maximum. With an empty list max keeps its value, 0 before any hit.
    /// </summary>
    public int GetMax()
    {
        // Sorting reorders ScoreList itself, so after any call its entries no longer follow hit
        // order.
        ScoreList.Sort();
        if (ScoreList.Count > 0)
        {
            max = ScoreList[ScoreList.Count - 1];
        }
        return this.max;
    }





}
