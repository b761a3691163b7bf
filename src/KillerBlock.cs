using UnityEngine;
using UnityEngine.SceneManagement;

public class KillerBlock : MonoBehaviour {
	public ParticleSystem brickParticle;
	public bool OnDestroy;
	public AudioSource BallDstrSnd;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	
	/// <summary>
	/// Any collision plays the sound, sets the flag and spawns particles; the object is not
	/// destroyed here.
	/// </summary>
	public void OnCollisionEnter2D(Collision2D collision) {
	  BallDstrSnd.Play(); //SOUND---------------------
		 OnDestroy = true;
		
		       Instantiate(brickParticle, transform.position, Quaternion.identity);
   
    }


	 void Reset()
	    {
        	// RELOAD THE CURRENT SCENE TO RESET THE GAME
         Time.timeScale = 1f;
		 Application.LoadLevel(Application.loadedLevel);
	}
	
	
}
