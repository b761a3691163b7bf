/*
 * Runs the pause, confirmation and options panels and scene switching, showing and hiding each
 * panel by setting its scale to one or zero. Pausing freezes Time.timeScale, saves the ball's
 * velocity and puts its body to sleep; resuming shows a real-time countdown before the velocity
 * and time scale are restored. Paused, Unpause and RestartGame all toggle Pause, so they must
 * alternate for each to reach its branch. StopDraw, SoundControl and Restart are flags left for
 * other components to read.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

using UnityEngine.SceneManagement;

using UnityEngine.Audio;

using UnityEngine.EventSystems;


public class Game1LevelManager : MonoBehaviour
{

   public bool Pause;
   public GameObject Options;
   public GameObject VolOn;
   public GameObject VolOff;
   public GameObject Imag1;
   public GameObject Imag2;
   public GameObject paus;
   public GameObject yn;
   public GameObject YsN;
   public GameObject Ball;
   public GameObject Arrow;
   public bool SoundControl = true;
   public GameObject LanchOptions;
   private SpriteRenderer ArrowSR;
   public Game1Ball BallAction;
   public bool StopDraw;
   public Text CountDown;
   public bool Restart;
   private Vector3 velocity;
   private float Angularvelocity;
   private Rigidbody2D rigid;

   public void Start()
   {
       // Every panel starts hidden at zero scale; VolOn is left visible, which Mute reads as the
       // sound-on state.
       Imag1.transform.localScale = Vector3.zero;
       Imag2.transform.localScale = Vector3.zero;
       paus.transform.localScale = Vector3.zero;
       CountDown.transform.localScale = Vector3.zero;
      yn.transform.localScale = Vector3.zero;
 
      LanchOptions.transform.localScale = Vector3.zero;
      VolOff.transform.localScale = Vector3.zero;
 
      rigid = Ball.GetComponent<Rigidbody2D>();
      ArrowSR = Arrow.GetComponent<SpriteRenderer>();
      this.ArrowSR.enabled = true;
    
      SoundControl = true;
   }

   private void Update()
   {
     
   }

   public void Paused()
   {
      StopDraw = true;
      // The clone replaces the Options reference, so a later call copies that clone rather than
      // the original.
      Options = Instantiate(Options, new Vector3(1, 1, 1), Quaternion.identity);
      Imag1.transform.localScale = new Vector3(1, 1, 1);
      Imag2.transform.localScale = new Vector3(1, 1, 1);
      paus.transform.localScale = new Vector3(1, 1, 1);
 
      Pause = !Pause;
      if (Pause == true)
      {
         SoundControl = false;
         Time.timeScale = 0f;
         // The velocity saved here is what getReady and RestartGame give back to the ball.
         velocity = rigid.velocity;
         rigid.Sleep();
      }
   }

   public void Unpause()
   {
      Pause = !Pause;
      if (Pause == false)
      {
         Imag2.transform.localScale = Vector3.zero;
         paus.transform.localScale = Vector3.zero;
         CountDown.transform.localScale = new Vector3(1, 1, 1);
         StartCoroutine(getReady());
      }
   }

   private IEnumerator getReady()
   {
      CountDown.text = "3";
      // WaitFor counts real time because Time.timeScale is still 0 here; each step lasts 0.5 s, so
      // the countdown takes about 2 s before play resumes.
      yield return StartCoroutine(WaitFor(.5f));
      CountDown.text = "2";
      yield return StartCoroutine(WaitFor(.5f));
      CountDown.text = "1";
      yield return StartCoroutine(WaitFor(.5f));
      CountDown.text = "Go";
      yield return StartCoroutine(WaitFor(.5f));
      CountDown.text = string.Empty;
 
      // A ball still at its start point has not been launched, so hasstart is cleared and the
      // arrow shown, letting Game1Ball wait for a new click.
      if (Ball.transform.position == new Vector3(0f, -0.75f, 0f))
      {
         rigid.IsAwake();
         rigid.velocity = velocity;    
         BallAction.hasstart = false;
         this.ArrowSR.enabled = true;
         Time.timeScale = 1f;
         Imag1.transform.localScale = Vector3.zero;
         Imag2.transform.localScale = Vector3.zero;
      }
      rigid.IsAwake();
      rigid.velocity = velocity;
 
      Time.timeScale = 1f;
      StopDraw = false;
      SoundControl = false;
      Imag1.transform.localScale = Vector3.zero;
      Imag2.transform.localScale = Vector3.zero;
      CountDown.transform.localScale = Vector3.zero;
   }

   /// <summary>
   /// Waits until waitTime seconds of unscaled real time have passed, yielding one frame per check;
   /// a zero or negative waitTime ends without yielding.
   /// </summary>
   private IEnumerator WaitFor(float waitTime)
   {
      var endTime = Time.realtimeSinceStartup + waitTime;
      while (Time.realtimeSinceStartup < endTime)
      {
         yield return null;
      }
   }

   public void RestartGame()
   {
      // Restores play only when the toggle lands on false, skipping the countdown, and raises
      // Restart for other components to act on.
      Pause = !Pause;
      if (Pause == false)
      {
         rigid.IsAwake();
         rigid.velocity = velocity;
         Time.timeScale = 1f;
         StopDraw = false;
         Restart = true;
         Imag1.transform.localScale = Vector3.zero;
         Imag2.transform.localScale = Vector3.zero;
         paus.transform.localScale = Vector3.zero;
         yn.transform.localScale = Vector3.zero;
         this.ArrowSR.enabled = true;
 
      }
   }
   
   public void CloseOptions()
   {
      LanchOptions.transform.localScale = new Vector3(0, 0, 1);
   }

   public void YesNo()
   {
      StopDraw = true;
      SoundControl = false;
      paus.transform.localScale = Vector3.zero;
      yn.transform.localScale = new Vector3(1, 1, 1);
      SoundControl = false;
		
   }

   public void No()
   {
      StopDraw = true;
      SoundControl = false;
      yn.transform.localScale = new Vector3(0, 0, 1);
      Imag1.transform.localScale = new Vector3(1, 1, 1);
      Imag2.transform.localScale = new Vector3(1, 1, 1);
      paus.transform.localScale = new Vector3(1, 1, 1);
   }

   public void Ysn_Yes()
   {
      // timeScale is set back to 1 so the next scene does not start frozen when leaving from the
      // pause menu.
      Application.LoadLevel("01_Launch");
      Time.timeScale = 1f;
   }

   public void HomeScene()
   {
      Application.LoadLevel("01_Launch");
      Time.timeScale = 1f;
   }

   public void YsnOprions()
   {
      StopDraw = true;
      SoundControl = false;
      paus.transform.localScale = Vector3.zero;
      YsN.transform.localScale = new Vector3(1, 1, 1);
   }

   public void Ysn_No()
   {
      StopDraw = true;
      SoundControl = false;
      YsN.transform.localScale = new Vector3(0, 0, 1);
      Imag1.transform.localScale = new Vector3(1, 1, 1);
      Imag2.transform.localScale = new Vector3(1, 1, 1);
      paus.transform.localScale = new Vector3(1, 1, 1);
   } 
   

   public void GameScene()
   {
      // Records the scene being left under LastSceneLoaded, the key Game1BestScore reads in Start.
      PlayerPrefs.SetString("LastSceneLoaded",SceneManager.GetActiveScene().name);
       SceneManager.LoadScene("02_Game");
   }

   public void GameScene_1()
   {
      PlayerPrefs.SetString("LastSceneLoaded",SceneManager.GetActiveScene().name);
      SceneManager.LoadScene("02_Game 1");
   }

   public void OptionPanel()
   {
      LanchOptions.transform.localScale = new Vector3(1, 1, 1);
   }

   public void ScoreScene()
   {
      Application.LoadLevel("03_Score");
   }

   public void Mute()
   {
	SoundControl = false;
	// Mutes only when volume is above zero and the on-icon is shown at full scale; any other
	// state, including zero volume, turns sound on at 0.5.
	if ((AudioListener.volume > 0f) && (VolOn.transform.localScale == new Vector3(1f, 1f, 1f)))
	{
		VolOn.transform.localScale = new Vector3(0f, 0f, 0f);
		VolOff.transform.localScale = new Vector3(1f, 1f, 1f);
		AudioListener.volume = 0f;
	}
	else
	{
		VolOn.transform.localScale = new Vector3(1f, 1f, 1f);
		VolOff.transform.localScale = new Vector3(0f, 0f, 0f);
		AudioListener.volume = 0.5f;
	}
    }
}
