/*
 * A fixed target block. Each collision plays TrgSnd, counts hits in count and count2, sets
 * ondestroy for Ball to see, and spawns a particle effect at the block's position. count2 gets an
 * extra 2 on the 6th and 11th hits. Reset sets the time scale back to 1 and reloads the current
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Brick : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    private BoxCollider2D boxCollider2D;
    public ParticleSystem brickParticle;

    public bool ondestroy;
    public int count = 0;
    public int count2 = 0;
    public AudioSource TrgSnd;
    //plays when the ball hits the block

    // Use this for initialization
    void Start()
    {
         spriteRenderer=GetComponent<SpriteRenderer>();
         boxCollider2D=GetComponent<BoxCollider2D>();
       
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        TrgSnd.Play();
        count++;
        count2++;
        // Example: after 6 hits count2 is 6 + 2 = 8; after 11 hits it is 11 + 4 = 15.
        if (count == 6)
        {
            count2 = count2 + 2;
        }
        else if(count == 11)
        {
            count2 = count2 + 2;
        }
        ondestroy = true;
        Instantiate(brickParticle, transform.position, Quaternion.identity);
    }

    void Reset()
    {

        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    /// <summary>
    /// Hides the sprite and turns off the collider but leaves the game object active.
    /// </summary>
    private void Deactivate()
    {
        spriteRenderer.enabled = false;
        boxCollider2D.enabled = false;
    }
}
