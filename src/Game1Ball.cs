/*
 * Drives the launched ball: while a target reports destruction or the ball has fallen to y = -12
 * or below, it rolls a random launch angle and aims a visible arrow, then on mouse release it
 * fires the ball along that angle. The paddle controller's BallStart flag gates the launch, and
 * hasstart allows one launch until other code clears it. Collisions play a sound picked by the hit
 * object's name and record the height of side-wall contacts in bugPosL and bugPosR. Matching
 * heights raise BugCount, and Update lifts the ball once that count passes seven.
 */
using UnityEngine;

public class Game1Ball : MonoBehaviour
{
	public float BallSpeed;
	/// <summary>
	/// Range in degrees for the random launch angle; Update's arrow offsets assume it stays within
	/// -35..35, and outside that no offset band applies.
	/// </summary>
	public float mindegree = -35f;
	public float maxdegree = 35f;
	private Rigidbody2D rigi;
	private SpriteRenderer ArrowSR;
	public Vector3 angle;
	private float time1;
	private double time2;
	private Vector3 startPos = new Vector3(0f, -0.75f, 0f);
	public GameObject Target;
	public GameObject BlinkTgr;
	public GameObject MvTarget;
	public GameObject Mvkiller;
	public GameObject Arrow;
	public GameObject Killerblock;
	public GameObject BlinkKl;
	public GameObject TelTrg;
	private double time1_1;
	private bool right;
	private bool down;
	public Brick Trg;
	public BlinkingTarget BlkTrg;
	public KillerBlock Kb;
	public MovingKiller Mvkil;
	public MovingTarget MvTrg;
	public BlinkingKiller BlkKl;
	public TeleportingTarget TlpTrg;
	public Game1PaddleControls Pc;
	public AudioSource PdlSnd;
	public AudioSource OutSideSnd;
	public AudioSource BallHitSnd;
	public AudioSource BoundarySnd;
	public float Rndm;
	public float Rndm1;
	public float pos1;
	public float pos2;
	public float pos1y;
	public float pos2y;
	public bool hasstart;
	private float ArrowPos;
	/// <summary>
	/// Starts at 0.1 while bugPosR starts at 0, so the two heights differ until the ball has
	/// touched both side walls.
	/// </summary>
	private float bugPosL = 0.1f;
	private float bugPosR;
	private int BugCount;
	public void Awake()
	{
		this.rigi = base.GetComponent<Rigidbody2D>();
		this.ArrowSR = this.Arrow.GetComponent<SpriteRenderer>();
		this.Target = GameObject.Find("Target");
		this.Killerblock = GameObject.Find("Killer block");
		this.BlinkTgr = GameObject.Find("Blinking Target block ");
		this.MvTarget = GameObject.Find("Moving Target block");
		this.Mvkiller = GameObject.Find("Moving Killer block");
		this.Arrow = GameObject.Find("arrow (1)");
		this.BlinkKl = GameObject.Find("Blinking Killer block");
		this.TelTrg = GameObject.Find("Teleporting Target block ");

		if (this.bugPosL == this.bugPosR)
		{
			this.BugCount++;
			if ((this.BugCount > 7) && (base.transform.position != this.startPos))
			{
				base.transform.position = new Vector3(base.transform.position.x, this.bugPosL + 1f, base.transform.position.z);
			}
		}
	}
	private void Update()
	{
		// The condition is checked every frame, so while it stays true a new angle is rolled and
		// the arrow moves on each frame.
		if (this.Trg.ondestroy || this.Kb.OnDestroy || this.MvTrg.ondestroy || this.Mvkil.ondestroy || this.BlkTrg.ondestroy || this.BlkKl.OnDestroy || this.TlpTrg.OnDestroy || base.transform.position.y <= -12f)
		{
			this.Rndm = UnityEngine.Random.Range(this.mindegree, this.maxdegree);
			this.ArrowSR.enabled = true;
			this.Arrow.transform.localScale = new Vector3(0.15f, 0.15f, 1f);
			// Arrow x is the angle scaled down plus a band offset; for example Rndm = 10 gives 0.1
			// + 0.08 = 0.18, and Rndm = -30 gives -0.3 - 0.1 = -0.4.
			this.ArrowPos = this.Rndm / 100f;
			if (this.Rndm >= 0f && this.Rndm <= 23.5f)
			{
				this.ArrowPos += 0.08f;
			}
			else if (this.Rndm > 23.5f && this.Rndm <= 28.5f)
			{
				this.ArrowPos += 0.1f;
			}
			else if (this.Rndm > 28.5f && this.Rndm <= 35f)
			{
				this.ArrowPos += 0.15f;
			}
			else if (this.Rndm < 0f && this.Rndm >= -23.5f)
			{
				this.ArrowPos += -0.1f;
			}
			else if (this.Rndm < -23.5f && this.Rndm >= -28.5f)
			{
				this.ArrowPos += -0.1f;
			}
			else if (this.Rndm < -28.5f && this.Rndm >= -35f)
			{
				this.ArrowPos += -0.1f;
			}
			this.Arrow.transform.position = new Vector3(this.ArrowPos, -1.9f, 0f);
			this.Arrow.transform.rotation = Quaternion.Euler(0f, 0f, this.Rndm);
		}
		if (!this.hasstart)
		{
			if (Input.GetMouseButtonUp(0) && this.Pc.BallStart)
			{
				this.pos1 = base.transform.position.x;
				this.ArrowSR.enabled = false;
				print("Mouse cliced ");
				this.hasstart = true;
				print("rNDM" + this.Rndm);
				// Rotating up by Rndm about z and then negating sends the ball downward; with Rndm
				// = 0 the velocity is (0, -BallSpeed).
				Vector3 angle = Quaternion.AngleAxis(this.Rndm, Vector3.forward) * Vector3.up;
				print("angle" + angle);
				this.rigi.velocity = -this.BallSpeed * angle;
			}
			// Cleared every frame before launch, so a release only fires if BallStart was set
			// since the previous frame.
			this.Pc.BallStart = false;
		}
		// Once the count passes seven, the ball is moved once to that height and the count starts
		// again.
		if (this.BugCount > 7)
		{
			base.transform.position = new Vector3(base.transform.position.x, this.bugPosL + 1f, base.transform.position.z);
			this.BugCount = 0;
		}
	}
	private void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.name == "Paddle(Clone)")
		{
			this.PdlSnd.Play();
		}
		else if (collision.gameObject.name == "Obstacle block(Clone)")
		{
			this.BallHitSnd.Play();
		}
		else if ((collision.gameObject.name == "Boundary_Left") || (collision.gameObject.name == "Boundary_Right") || (collision.gameObject.name == "Boundary_Upper"))
		{
			this.BoundarySnd.Play();
		}
		// The y-values of the last left and right wall contacts are kept until the next contact
		// with that same wall.
		if (collision.gameObject.name == "Boundary_Left")
		{
			this.bugPosL = base.transform.position.y;
			print("the position of ball in left boun is " + this.bugPosL);
		}
		if (collision.gameObject.name == "Boundary_Right")
		{
			this.bugPosR = base.transform.position.y;
			print("the position of ball in right boun is " + this.bugPosR);
		}
		// Exact float equality means the count only rises when the ball meets both side walls at
		// exactly the same height; only side-wall contacts are counted.
		if ((this.bugPosL == this.bugPosR) && ((collision.gameObject.name == "Boundary_Left") || (collision.gameObject.name == "Boundary_Right")))
		{
			this.BugCount++;
		}
	}
}
