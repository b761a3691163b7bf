/*
 * Runs the menus and pause flow of a game scene, showing and hiding UI objects by setting their
 * localScale to one or zero, and loading other scenes. Paused and Unpause toggle the shared Pause
 * flag: pausing freezes Time.timeScale and stores the ball's velocity, and unpausing plays a
 * countdown in real time before restoring both. StopDraw is raised while pause and confirmation
 * panels are open and lowered when play resumes. The remaining handlers open and close option
 * panels, switch the master volume, open store pages and hide the banner ad before scene changes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LevelManager: MonoBehaviour {
public int ShowRewAd;
public int ShowInterAd;

    
        public bool Pause;
        public bool SoundControl = true;

        public GameObject Options;
        public Brick Brick;
        public MovingTarget MovingTarget  ;
        public BlinkingTarget BlinkingTarget ;
        public TeleportingTarget TeleportingTarget;
        public GameObject TimeGame;
        public GameObject InfiniteGame;
        public GameObject VolOn;
        public GameObject VolOff;
        public GameObject Imag1;
        public GameObject Imag2;
        public GameObject paus;
        public GameObject yn;
        public GameObject YsN;
        public GameObject Ball;
        public GameObject Arrow;
        public GameObject LanchOptions;
        private SpriteRenderer ArrowSR;
        public Ball BallAction;
        public bool StopDraw ;
		public Text CountDown;
		public bool Restart = false;

	private Vector3 velocity;
	private float Angularvelocity ;
	private Rigidbody2D rigid ;

		
        /// <summary>
        /// Hides every panel that starts closed and caches the ball's Rigidbody2D and the arrow's
        /// SpriteRenderer, which Paused, getReady and RestartGame use; Ball and Arrow must be
        /// assigned before the scene starts.
        /// </summary>
        public void Start () {
		
		  Imag1.transform.localScale = Vector3.zero;
		  Imag2.transform.localScale = Vector3.zero; 
          paus.transform.localScale = Vector3.zero; 
          CountDown.transform.localScale = Vector3.zero; 
          yn.transform.localScale = Vector3.zero;
		  LanchOptions.transform.localScale = Vector3.zero;
		  VolOff.transform.localScale = Vector3.zero;

		
		     rigid = Ball.GetComponent<Rigidbody2D>();
			ArrowSR = Arrow.GetComponent<SpriteRenderer>();
			ArrowSR.enabled = true;

			SoundControl = true;
		}
		
		void Update () {
		
		}



// _______________GENIKOI KWDIKES GAME MANAGER___________________________

        public void LoadLevel(string name){
		
        Debug.Log ("Level load requested for " + name);
        SceneManager.LoadScene(name);

         }
         

		 	/// <summary>
		 	/// Pause is flipped first; the panels are shown on every call, but time is frozen only
		 	/// when the flip lands on true. Each call clones the object now held in Options and
		 	/// stores the clone back in the field.
		 	/// </summary>
		 	public void Paused(){
             Pause =! Pause ;
            StopDraw = true;
			 Options = Instantiate(Options, new Vector3(1f, 1f, 1f), Quaternion.identity);
			 Imag1.transform.localScale = new Vector3(1f, 1f, 1f);
		     Imag2.transform.localScale = new Vector3(1f, 1f, 1f);
             paus.transform.localScale = new Vector3(1f, 1f, 1f);

			 if (Pause == true ) {
					SoundControl = false;
			
				   // With timeScale 0, physics and scaled time stop, so the resume countdown has
				   // to measure real time.
				   Time.timeScale = 0;
			
					// The velocity is saved before the body sleeps so getReady and RestartGame can
					// give it back.
					velocity = rigid.velocity;
				    rigid.Sleep();
            }
		}

			
		/// <summary>
		/// Acts only when the flip lands on false; called while not paused it just sets Pause to
		/// true.
		/// </summary>
		public void Unpause(){
			Pause =! Pause;
				if (Pause == false) {

						Imag2.transform.localScale = Vector3.zero;
						paus.transform.localScale = Vector3.zero;
						CountDown.transform.localScale = new Vector3(1f, 1f, 1f);

					StartCoroutine(getReady());
 
			}
		}
		
		/// <summary>
		/// Shows 3, 2, 1 and Go for half a real second each, about two seconds, then restores the
		/// saved velocity, timeScale 1 and StopDraw false and hides the countdown and overlays.
		/// </summary>
		IEnumerator getReady() {
			
			CountDown.text = "3";
			yield return StartCoroutine(WaitFor(0.5f));
			CountDown.text = "2";
			yield return StartCoroutine(WaitFor(0.5f));
			CountDown.text = "1";
			yield return StartCoroutine(WaitFor(0.5f));
			CountDown.text = "Go";
			yield return StartCoroutine(WaitFor(0.5f));
			CountDown.text = string.Empty;
			// The exact position test matches a ball resting at (0, -0.75, 0); only then is
			// hasstart cleared and the arrow shown again, while the steps after this block run in
			// either case.
			if(Ball.transform.position == new Vector3(0,-0.75f,0)){
				rigid.IsAwake();
				rigid.velocity = velocity;
						BallAction.hasstart = false;
						ArrowSR.enabled = true;
				Time.timeScale = 1f;
                Imag1.transform.localScale = Vector3.zero;
		        Imag2.transform.localScale = Vector3.zero;
			
			
         }
         			rigid.IsAwake();
					rigid.velocity = velocity;
					Time.timeScale = 1f;
                    StopDraw = false;
					SoundControl = false;
				    CountDown.transform.localScale = Vector3.zero;
                    Imag1.transform.localScale = Vector3.zero;
		            Imag2.transform.localScale = Vector3.zero;

	}
		
		IEnumerator WaitFor(float waitTime) {
			// Real time is used because timeScale is 0 during the countdown; yielding null
			// rechecks the time once per frame.
			float endTime = Time.realtimeSinceStartup + waitTime;
			while (Time.realtimeSinceStartup < endTime) {
				yield return null; // it seems you have to yield something, null is ok
			}
			//done waiting, continue on...
		}
		
		/// <summary>
		/// Resumes play like the countdown but at once, marks Restart and sets count2 to 0 on all
		/// four target types; as with Unpause, nothing happens when the flip lands on true.
		/// </summary>
		public void RestartGame(){

             Pause =! Pause;
			if (Pause == false) {
					rigid.IsAwake();
					rigid.velocity = velocity;
					Time.timeScale = 1f;
                    StopDraw = false;
					Restart = true;
                    
                    Imag1.transform.localScale = Vector3.zero;
		            Imag2.transform.localScale = Vector3.zero;
                
                paus.transform.localScale = Vector3.zero;
                yn.transform.localScale = Vector3.zero;
				ArrowSR.enabled = true;
				
								Brick.count2 = 0;
								MovingTarget.count2 = 0;
								BlinkingTarget.count2 = 0;
								TeleportingTarget.count2 = 0;

								

			
				
			}
		}
		
		
			public void CloseOptions(){
               LanchOptions.transform.localScale = new Vector3(0f, 0f, 1f);
			}
			/// <summary>
			/// Swaps the pause panel for the yn confirmation panel; No swaps them back and shows
			/// both overlays again.
			/// </summary>
			public void YesNo(){ // Back Yes Or no
						 StopDraw = true;
						 SoundControl = false;
             paus.transform.localScale = new Vector3(0f, 0f, 0f);
             yn.transform.localScale = new Vector3(1f, 1f, 1f);
					 
					 SoundControl = false;
			}
			
			public void No(){	// Back  no
             StopDraw = true;
					 SoundControl = false;
             yn.transform.localScale = new Vector3(0f, 0f, 1f);
             Imag1.transform.localScale = new Vector3(1f, 1f, 1f);
		     Imag2.transform.localScale = new Vector3(1f, 1f, 1f);
             paus.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			/// <summary>
			/// Time.timeScale is global and survives a scene load, so it is set back to 1 after a
			/// pause left it at 0.
			/// </summary>
			public void Ysn_Yes(){
				BanerAdLaunch.Instance.HideBannerAd(true);
				Application.LoadLevel("01_Launch");
				Time.timeScale = 1;
			}
			public void HomeScene(){
				BanerAdLaunch.Instance.HideBannerAd(true);
					Application.LoadLevel("01_Launch");	
					Time.timeScale = 1;
			}

			public void YsnOprions(){	// Back ysn
             StopDraw = true;
					 SoundControl = false;
             paus.transform.localScale = new Vector3(0f, 0f, 0f);
             YsN.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			
			public void Ysn_No(){	// Back  no
             StopDraw = true;
					 SoundControl = false;
             YsN.transform.localScale = new Vector3(0f, 0f, 1f);
             Imag1.transform.localScale = new Vector3(1f, 1f, 1f);
		     Imag2.transform.localScale = new Vector3(1f, 1f, 1f);
             paus.transform.localScale = new Vector3(1f, 1f, 1f);
			}


							public void GameScene()
							{
BanerAdLaunch.Instance.HideBannerAd(true);
// The stored value is read and then overwritten with 0, so the ShowInterAd key always holds 0
// after this runs.
ShowInterAd = PlayerPrefs.GetInt("ShowInterAd");

 ShowInterAd = 0;

PlayerPrefs.SetInt("ShowInterAd", ShowInterAd);


 PlayerPrefs.Save();


								Application.LoadLevel("02_Game");

							}







							public void GameScene_1()
							{
								BanerAdLaunch.Instance.HideBannerAd(true);
								Application.LoadLevel("02_Game 1");

							}


   
            public void OptionPanel() {
								
                LanchOptions.transform.localScale = new Vector3(1f, 1f, 1f);
            }


//_____________________________________TIME_____________________

             public void TimeGamePanel() {
								
                TimeGame.transform.localScale = new Vector3(1f, 1f, 1f);
            }


           
          
            public void TimeGameCloseOptions() {
								
                TimeGame.transform.localScale = new Vector3(0f, 0f, 1f);
            }
            public void GoProTime() {
			     Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.OneBlock");
            }
          
   public void ScoreScene(){		  		


   							// Unlike the other scene changes, this passes false to HideBannerAd.
   							BanerAdLaunch.Instance.HideBannerAd(false);
	
			    Application.LoadLevel("03_Score");
			  }



//______________________INFINITE_________________________


            public void InfiniteGamePanel() {
								
                InfiniteGame.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            
           
          
            public void InfiniteGameCloseOptions() {
								
                InfiniteGame.transform.localScale = new Vector3(0f, 0f, 1f);
            }
           
          

//_______________________________________________________




            public void Mute() {
			     SoundControl = false;

                // Mutes only when the volume is above 0 and the on icon is shown; any other state
                // shows the on icon and sets the volume to 0.5, so unmuting never restores an
                // earlier level.
                if(AudioListener.volume > 0 && VolOn.transform.localScale == new Vector3(1f, 1f, 1f))
                {

                    VolOn.transform.localScale = new Vector3(0f, 0f, 0f);
                    VolOff.transform.localScale = new Vector3(1f, 1f, 1f);
                    AudioListener.volume = 0;
				
						
                }
				else
                {
                    VolOn.transform.localScale = new Vector3(1f, 1f, 1f);
                    VolOff.transform.localScale = new Vector3(0f, 0f, 0f);

                   AudioListener.volume = 0.5f;

		
				}
						
            }







            /// <summary>
            /// Routes to Unpause when paused and to Paused otherwise, so both share the Pause
            /// toggle rules above.
            /// </summary>
            public void Escape(){
             if(Pause==true){
						 Unpause();
					 
					 }else{ 
						 Paused();

					 }
            }

			
		     public void LeaderBoard() {
	   
			

            }
			
			 
			public void RateUs() {
			     Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.One_Block");
					}
			
			public void ContactUs() {
			     Application.OpenURL("https://samplestudio.example/contact");
            }

			public void ShowLeaderBoard() {
			     LogicLeaderboards.Instance.ShowLeaderboard();
            }
}
