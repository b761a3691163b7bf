/*
 * Controls the game ball. Each frame it checks whether any of seven block scripts has raised its
 * destroy flag. If one has, it picks a random launch angle and places and rotates an arrow to show
 * it. Before launch, a mouse release while PaddleControls.BallStart is set sends the ball along
 * that angle at BallSpeed. Collisions play sounds chosen by the other object's name and record the
 * heights at which the ball meets the left and right walls. Equal heights raise BugCount, and past
 * 7 the ball is lifted one unit above the left-wall height.
 */
using UnityEngine;

public class Ball : MonoBehaviour {
    public float BallSpeed;
    public Vector3 angle;
    public GameObject Target;
    public GameObject BlinkTgr;
    public GameObject MvTarget;
    public GameObject Mvkiller;
    public GameObject Arrow;
    public GameObject Killerblock;
    public GameObject BlinkKl;
    public GameObject TelTrg;
    public Brick Trg;
    public BlinkingTarget BlkTrg;
    public KillerBlock Kb;
    public MovingKiller Mvkil;
    public MovingTarget MvTrg;
    public BlinkingKiller BlkKl;
    public TeleportingTarget TlpTrg;
    public PaddleControls Pc;
    /// <summary>
    /// Range in degrees for the random launch angle drawn in Update.
    /// </summary>
    public float mindegree = -35f;
    public float maxdegree = 35f;
    public float Rndm;
    public float Rndm1;
    public float pos1;
    public float pos2;
    public float pos1y;
    public float pos2y;

    public bool hasstart = false;

    public AudioSource PdlSnd;
    public AudioSource OutSideSnd;
    public AudioSource BallHitSnd;
    public AudioSource BoundarySnd;
    private Rigidbody2D rigi;
    /// <summary>
    /// Reference position that Awake compares the ball's position against.
    /// </summary>
    private Vector3 startPos = new Vector3(0f, -0.75f, 0f);
    private SpriteRenderer ArrowSR;
    private float time1 = 0;
    private double time2 = 0;
    private double time1_1 = 0;
    private bool right = false;
    private bool down = false;
    private float ArrowPos;
    /// <summary>
    /// bugPosL starts at 0.1 and bugPosR at 0, so the two only match once both walls have been hit
    /// at the same height.
    /// </summary>
    private float bugPosL = 0.1f;
    private float bugPosR;
    private int BugCount = 0;
    public void Awake()
    {
        this.rigi = this.GetComponent<Rigidbody2D>();
        // ArrowSR comes from the Arrow set in the Inspector; the Find call below replaces Arrow
        // afterwards.
        this.ArrowSR = this.Arrow.GetComponent<SpriteRenderer>();
        // Find matches the exact scene name, including the trailing spaces in some names; if an
        // object is renamed, Find returns null.
        this.Target = GameObject.Find("Target");
        this.Killerblock = GameObject.Find("Killer block");
        this.BlinkTgr = GameObject.Find("Blinking Target block ");
        this.MvTarget = GameObject.Find("Moving Target block");
        this.Mvkiller = GameObject.Find("Moving Killer block");
        this.Arrow = GameObject.Find("arrow (1)");
        this.BlinkKl = GameObject.Find("Blinking Killer block");
        this.TelTrg = GameObject.Find("Teleporting Target block ");


        if (bugPosL == bugPosR)
        {
            BugCount = BugCount + 1;
            if (BugCount > 7 && this.transform.position != startPos)
            {
                this.transform.position = new Vector3(transform.position.x, bugPosL + 1, transform.position.z);
            }
        }
    }
    
    private void Update()
    {
       
        // Any one raised flag is enough. Nothing in this file clears these flags, so while one
        // stays true a new random angle is drawn every frame.
        if (Trg.ondestroy || Kb.OnDestroy || MvTrg.ondestroy || Mvkil.ondestroy || BlkTrg.ondestroy || BlkKl.OnDestroy || TlpTrg.OnDestroy)
        {
            //Generates Random no between min and max degree

            Rndm = Random.Range(this.mindegree, this.maxdegree);

            this.ArrowSR.enabled = true;
            this.Arrow.transform.localScale = new Vector3(0.15f, 0.15f, 1f);

            // The arrow's x position is the angle divided by 100 plus a step that depends on the
            // angle's band. Examples: Rndm 25 gives 0.25 + 0.1 = 0.35, and Rndm -10 gives -0.1 -
            // 0.1 = -0.2.
            ArrowPos = Rndm / 100f;

            // The bands together cover -35 to 35, the range the angle is drawn from; all three
            // negative bands add the same -0.1.
            if (Rndm >= 0 && Rndm <= 23.5f)
            {
                ArrowPos = ArrowPos + (0.08f);

            }
            else if (Rndm > 23.5f && Rndm <= 28.5f)
            {
                ArrowPos = ArrowPos + (0.1f);
            }else if (Rndm > 28.5f && Rndm <= 35f)
            {
                ArrowPos = ArrowPos + (0.15f);
            }else if (Rndm < 0f && Rndm >= -23.5f)
            {
                ArrowPos = ArrowPos + (-0.1f);
            }else if(Rndm < -23.5f && Rndm >= -28.5f)
            {
                ArrowPos = ArrowPos + (-0.1f);
            }
            else if (Rndm < -28.5f && Rndm >= -35f)
            {
                ArrowPos = ArrowPos + (-0.1f);
            }

            
            this.Arrow.transform.position = new Vector3(ArrowPos, -1.9f, 0);
            // The arrow is rotated about Z by the same angle later used for the launch, so it
            // points along the launch direction.
            this.Arrow.transform.rotation = Quaternion.Euler(0, 0, this.Rndm);
        }


        if (this.hasstart == false)
        {
            // The ball launches only on a mouse release, and only while the paddle has BallStart
            // set.
            if (Input.GetMouseButtonUp(0) && Pc.BallStart == true)
            {
                pos1 = this.transform.position.x;
                this.ArrowSR.enabled = false;
                print("Mouse cliced ");
                this.hasstart = true;
                print("rNDM" + Rndm);
                // Rotates the up vector by Rndm degrees about Z. For Rndm 30 the result is about
                // (-0.5, 0.866, 0); the next line negates it and scales it by BallSpeed, so the
                // ball moves down and to the right.
                Vector3 angle = Quaternion.AngleAxis(Rndm, Vector3.forward) * Vector3.up;
                print("angle" + angle);
                this.rigi.velocity = -this.BallSpeed * angle;


            }
            // Cleared in every frame that begins with the ball not launched, so a BallStart flag
            // only takes effect in the frame it is set.
            Pc.BallStart = false;
        }


        // After more than 7 equal left/right contact heights, the ball is moved once to one unit
        // above the last left-wall height, and the count starts again.
        if (BugCount > 7)
        {
            this.transform.position = new Vector3(transform.position.x, bugPosL + 1, transform.position.z);
            BugCount = 0;
        }

    }

    /// <summary>
    /// Collisions with instantiated prefabs are matched by their "(Clone)" names; a renamed prefab
    /// plays no sound.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
       
        if (collision.gameObject.name == "Paddle(Clone)")
        {
            PdlSnd.Play();
        }
        else if (collision.gameObject.name == "Obstacle block(Clone)")
        {
            BallHitSnd.Play();
        }
        else if (collision.gameObject.name == "Boundary_Left" || collision.gameObject.name == "Boundary_Right" || collision.gameObject.name == "Boundary_Upper")
        {
            BoundarySnd.Play(); 
        }
       
        if (collision.gameObject.name == "Boundary_Left")
        {
            // Wall heights are recorded for the equality check at the end of this method.
            bugPosL = transform.position.y;
            print("the position of ball in left boun is "+ bugPosL);
        }
        if(collision.gameObject.name == "Boundary_Right")
        {
            
            bugPosR = transform.position.y;
            print("the position of ball in right boun is " + bugPosR);

        }

        // Exact float equality: only identical contact heights on both walls count, e.g. a ball
        // bouncing horizontally at a fixed height. Only side-wall contacts are counted.
        if (bugPosL == bugPosR && (collision.gameObject.name == "Boundary_Left" || collision.gameObject.name == "Boundary_Right"))
        {
            BugCount = BugCount + 1;
        }
    }
}
