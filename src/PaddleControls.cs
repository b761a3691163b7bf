/*
 * Lets the player draw a paddle by pressing and dragging inside a band at the bottom of the
 * screen. A press in the band records a world start point and uses one swipe. While the press is
 * held, the paddle clone is stretched and rotated between that point and the pointer. Vector3.zero
 * in mousePosStart means no drag is in progress. SwipeCount combines the allowance with bonus
 * counts from four target blocks.
 */
using UnityEngine;

public class PaddleControls : MonoBehaviour
{
    public GameObject paddle;
    public GameObject Tutorial;
    public GameObject Target;
    public GameObject MovingTarget;
    public GameObject BlinkTarget;
    public GameObject TelepTrg;
    public GameObject BackButton;
    public BlinkingTarget BlkTg;
    public Brick TrgBlock;
    public MovingTarget MvTrg;
    public TeleportingTarget TlpTrg;
    public LevelManager LvlMng;
    public BackButton BackBttn;
    public  int Pcounter = 20;
    public  int PaddleCounter = 0;
    public  int rcounter;
    public bool PaddleOver;
    public bool WKillOver;
    public AudioSource OutSideSnd;

    [HideInInspector]
    public  bool BallStart = false;
    [HideInInspector]
    public Vector3 mousePosStart;
    [HideInInspector]
    public Vector3 mousePosEnd;
    [HideInInspector]
    public Vector3 mousePosMid;
    [HideInInspector]
    public Vector3 mousePosDir;

    [HideInInspector]
    public  float boundaryY  , BlockZoneboundaryY;

    void Start()
    {
        Target = GameObject.Find("Target");
        MovingTarget =GameObject.Find("Moving Target block");
        BlinkTarget = GameObject.Find("Blinking Target block ");
        TelepTrg = GameObject.Find("Teleporting Target block ");

        mousePosStart = Vector3.zero;
        mousePosEnd = Vector3.zero;
        mousePosMid = Vector3.zero;

        // The prefab reference is replaced by its clone, so later changes move the clone; x scale
        // 0 keeps it invisible until the first drag.
        paddle = Instantiate(paddle, Vector3.zero, Quaternion.identity);
        paddle.transform.localScale = new Vector3(0, 1, 1);
        // Band height in screen pixels as the Paddle_Zone share of the canvas height: a 400-unit
        // zone on a 1600-unit canvas with a 1920-pixel screen gives 480. Screen y counts from the
        // bottom.
        boundaryY = Screen.height*(GameObject.Find("Paddle_Zone").GetComponent<RectTransform>().sizeDelta.y/ GameObject.Find("Canvas").GetComponent<RectTransform>().sizeDelta.y);
    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            // Only presses accepted here count against the swipes; while StopDraw is set, none are
            // accepted.
            if ((Input.mousePosition.y <= boundaryY)&&(!LvlMng.StopDraw)) 
            {
                PaddleCounter++;
                mousePosStart = Input.mousePosition;
                mousePosStart.z = Camera.main.transform.position.z;
                mousePosStart = Camera.main.ScreenToWorldPoint(mousePosStart);
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (Input.mousePosition.y > boundaryY)
            {
                OutSideSnd.Play();
                // The sound is cut at once for presses more than 170 pixels above the band, or
                // while the pause, yn or YsN panel is shown at full scale.
                if (Input.mousePosition.y > boundaryY+170)
                {
                    OutSideSnd.Stop();
                }
                else if ((LvlMng.paus.transform.localScale == new Vector3(1,1,1)) 
                    || (LvlMng.yn.transform.localScale == new Vector3(1,1,1))
                    || (LvlMng.YsN.transform.localScale == new Vector3(1,1,1)))
                {
                    OutSideSnd.Stop();
                }
                mousePosStart = Vector3.zero;
                paddle.transform.position = Vector3.zero;
                paddle.transform.localScale = new Vector3(0, 1, 1);
                paddle.transform.rotation = Quaternion.identity;
            }
        }

        if (Input.GetMouseButton(0) && mousePosStart != Vector3.zero)
        {
            BallStart = true;
            Tutorial.transform.localScale = Vector3.zero;
            mousePosEnd = Input.mousePosition;
            // Keeps the far end of the paddle inside the band however high the pointer goes.
            if (mousePosEnd.y > boundaryY)
            {
                mousePosEnd.y = boundaryY;
            }

            mousePosEnd.z = Camera.main.transform.position.z;
            mousePosEnd = Camera.main.ScreenToWorldPoint(mousePosEnd);

            mousePosMid = (mousePosStart + mousePosEnd) / 2;
            mousePosMid.z = 1;
            paddle.transform.position = mousePosMid;

            float scaleX = Vector3.Distance(mousePosStart, mousePosEnd);
            paddle.transform.localScale = new Vector3(1, 1, 1);
            paddle.GetComponent<SpriteRenderer>().size = new Vector2(scaleX, 0.5f);
            paddle.GetComponent<BoxCollider2D>().size = new Vector2(scaleX, 0.5f);

            mousePosDir = mousePosEnd-mousePosStart;
            // For a drag from (0,0) to (2,0), the midpoint is (1,0,1), the length is 2 and the
            // rotation is half a turn.
            paddle.transform.rotation = Quaternion.FromToRotation(Vector3.left, mousePosDir);
        }

        if (Input.GetMouseButtonUp(0))
        {
            mousePosStart = Vector3.zero;
        }

        // The block above has already counted this press: with 20 swipes and no bonuses, the 20th
        // press leaves 0 and still draws, while the 21st gives -1 and is hidden.
        if (Input.GetMouseButtonDown(0) && SwipeCount() < 0)
        { 
            OutSideSnd.Play();
            mousePosStart = Vector3.zero;
            paddle.transform.position = Vector3.zero;
            paddle.transform.localScale = new Vector3(0, 1, 1);
        }
    }

    public int SwipeCount()
    {
        // This method sets the flags but does not clear them; the SwipeCount display calls it
        // every frame, and all four target references must be assigned.
        rcounter = Pcounter - PaddleCounter + TrgBlock.count2 + BlkTg.count2 + MvTrg.count2 + TlpTrg.count2;
        if (rcounter < 0)
        {
            PaddleOver = true;
            print("error");
        }
        if (rcounter == 0)
        {
            WKillOver = true;
        }
        return rcounter;
    }
}
