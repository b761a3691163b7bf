/*
 * Lets the player draw a paddle by dragging the left mouse button inside a band at the bottom of
 * the screen, and reports how many swipes remain. Start instantiates the paddle prefab at zero
 * width and sets boundaryY, the band's top in screen pixels. Update starts a counted drag on a
 * press inside the band, stretches and rotates the paddle toward the cursor while the button is
 * held, and ends the drag on release.
 */
using UnityEngine;

public class Game1PaddleControls : MonoBehaviour {
	public GameObject paddle;
	public GameObject Tutorial;
	public GameObject Target;
	public GameObject MovingTarget;
	public GameObject BlinkTarget;
	public GameObject TelepTrg;
	public BlinkingTarget BlkTg;
	public Brick TrgBlock;
	public MovingTarget MvTrg;
	public TeleportingTarget TlpTrg;
	public int Pcounter = 999;
	public Game1LevelManager LvlMng;
	public AudioSource OutSideSnd;

	public int PaddleCounter;
	public int rcounter;


	public bool PaddleOver;
	public bool WKillOver;

 public bool BallStart;

	public Vector3 mousePosStart;
	public Vector3 mousePosEnd;
	public Vector3 mousePosMid;
	public Vector3 mousePosDir;

	public float boundaryY;
	public float BlockZoneboundaryY;
	
	void Start () {
		Target = GameObject.Find("Target");
		MovingTarget = GameObject.Find("Moving Target block");
		BlinkTarget = GameObject.Find("Blinking Target block ");
		TelepTrg = GameObject.Find("Teleporting Target block ");
		mousePosStart = Vector3.zero;
		mousePosEnd = Vector3.zero;
		mousePosMid = Vector3.zero; 
	   paddle = Instantiate(paddle, Vector3.zero,Quaternion.identity);
		paddle.transform.localScale = new Vector3(0f,1f,1f);

		 // Scales the zone's share of the canvas height to screen pixels: a zone 400 units tall in
		 // a 1600-unit canvas on a 2000-pixel screen gives boundaryY 500.
		 boundaryY = Screen.height * (GameObject.Find("Paddle_Zone").GetComponent<RectTransform>().sizeDelta.y / GameObject.Find("Canvas").GetComponent<RectTransform>().sizeDelta.y);
		 
		 
		
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if (Input.mousePosition.y <= boundaryY && LvlMng.StopDraw == false) {
            PaddleCounter++;
            mousePosStart = Input.mousePosition;
            mousePosStart.z = Camera.main.transform.position.z;
            mousePosStart = Camera.main.ScreenToWorldPoint(mousePosStart);
            }
           }
	
	if(Input.GetMouseButtonDown(0)){
			if (Input.mousePosition.y > boundaryY) {
          OutSideSnd.Play();
           if (Input.mousePosition.y > boundaryY + 170) {
						OutSideSnd.Stop();
					  }  else 
						if (LvlMng.paus.transform.localScale == new Vector3(1f, 1f, 1f) || 
						LvlMng.yn.transform.localScale == new Vector3(1f, 1f, 1f) || 
						LvlMng.YsN.transform.localScale == new Vector3(1f, 1f, 1f)) {
						OutSideSnd.Stop();
       	    }
			    // mousePosStart equal to Vector3.zero marks that no drag is active, so clearing it
			    // here, and on release below, stops the hold branch from reshaping the paddle.
			    mousePosStart = Vector3.zero;
				paddle.transform.position=Vector3.zero;
				paddle.transform.localScale = new Vector3(0f,1f,1f);
				paddle.transform.rotation = Quaternion.identity;
			}
		}
 
  
		if(Input.GetMouseButton(0) && mousePosStart!=Vector3.zero){
      BallStart = true;
			
      Tutorial.transform.localScale = Vector3.zero;

			mousePosEnd = Input.mousePosition; 
   	
	   	if (mousePosEnd.y > boundaryY) {
		    mousePosEnd.y = boundaryY;
	 	}

			mousePosEnd.z = Camera.main.transform.position.z;
			mousePosEnd = Camera.main.ScreenToWorldPoint(mousePosEnd);
			mousePosMid = (mousePosStart + mousePosEnd)/2;
			mousePosMid.z = 1f;
					
		    paddle.transform.position = mousePosMid;

		    // Example: start (0,0) and end (3,4) give length 5, so sprite and collider become 5 by
		    // 0.5 centred at (1.5,2,1); x scale returns to 1 after Start or a reset set it to 0.
		    float Scale = Vector3.Distance(mousePosStart, mousePosEnd);
		    paddle.transform.localScale = new Vector3(1f,1f,1f);
		    paddle.GetComponent<SpriteRenderer> ().size = new Vector2(Scale,0.5f);
		    paddle.GetComponent<BoxCollider2D> ().size = new Vector2(Scale,0.5f);

		    mousePosDir = mousePosEnd - mousePosStart;
		    paddle.transform.rotation = Quaternion.FromToRotation(Vector3.left, mousePosDir);
			
		}

		if(Input.GetMouseButtonUp(0)){
			
            mousePosStart = Vector3.zero;
 }

    }


		public int SwipeCount()
	{
		// Example: Pcounter 999, three swipes and target counts summing to 2 give 998; a negative
		// result sets PaddleOver, exactly zero sets WKillOver, and neither flag is cleared here.
		rcounter = Pcounter - PaddleCounter + TrgBlock.count + BlkTg.count + MvTrg.count + TlpTrg.count;
		if(rcounter < 0){
			PaddleOver = true;
			print("error");
		}
		if(rcounter==0){
			WKillOver = true;
		}

   		return rcounter;
	}

    

	}
