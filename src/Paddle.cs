/*
 * On any collision, the paddle spawns particles, collapses to zero width at the origin and clears
 * the drag vectors on the Controls object.
 */
using UnityEngine;

public class Paddle : MonoBehaviour {
    public ParticleSystem brickParticle;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnCollisionEnter2D(Collision2D collision)
    {
       
            Instantiate(brickParticle, transform.position, Quaternion.identity);
            transform.position = Vector2.zero;
            transform.localScale = new Vector3(0, 1, 1);
            // Zeroing mousePosStart ends the current drag, because PaddleControls only stretches
            // the paddle while it is non-zero. Controls must carry both a PaddleControls and a
            // Game1PaddleControls, or GetComponent returns null and these lines throw.
            GameObject.Find("Controls").GetComponent<PaddleControls>().mousePosStart = Vector3.zero;
            GameObject.Find("Controls").GetComponent<PaddleControls>().mousePosEnd = Vector3.zero;
            GameObject.Find("Controls").GetComponent<PaddleControls>().mousePosMid = Vector3.zero;
            GameObject.Find("Controls").GetComponent<PaddleControls>().mousePosDir = Vector3.zero;
            GameObject.Find("Controls").GetComponent<Game1PaddleControls>().mousePosStart = Vector3.zero;
            GameObject.Find("Controls").GetComponent<Game1PaddleControls>().mousePosEnd = Vector3.zero;
            GameObject.Find("Controls").GetComponent<Game1PaddleControls>().mousePosMid = Vector3.zero;
            GameObject.Find("Controls").GetComponent<Game1PaddleControls>().mousePosDir = Vector3.zero;

    }
}
