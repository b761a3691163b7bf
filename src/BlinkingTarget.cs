/*
 * A target block that blinks like the other blinking blocks, with Frame shown during the off
 * phase. Each collision plays a sound, sets ondestroy (which Ball checks every frame), counts hits
 * in count and count2, and spawns particles at the block's position. count2 gets an extra 2 on the
 * 1st, 11th and 21st hits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BlinkingTarget : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject Frame;
    bool isActive;
    float current_Time;
    float starting_Time;
    float target_Time;
    public int count = 0;
    public int count2 = 0;

    private SpriteRenderer spriteRenderer;
    private SpriteRenderer FrameSRendender;
    private BoxCollider2D boxCollider2D;
    private Rigidbody2D Ballrig2D;
    public float time_On = 1f;
    public float time_Off = 2f;
    public AudioSource TrgSnd;
    public bool ondestroy = false;
     
   
    public ParticleSystem brickParticle;

    // Use this for initialization
    void Start()
    {
        isActive = true;
        starting_Time = Time.time;
        spriteRenderer = GetComponent<SpriteRenderer>();

        boxCollider2D = GetComponent<BoxCollider2D>();

        FrameSRendender = Frame.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            current_Time = Time.time;
            target_Time = starting_Time + time_On;

            // Block and frame swap visibility in the same frame, so exactly one of them shows at a
            // time once the first switch has happened.
            if (current_Time >= target_Time)
            {
                Deactivate();
                print("enable");
                FrameSRendender.enabled = true;
                starting_Time = current_Time;
            }
        }

        else if (isActive == false)
        {
            current_Time = Time.time;
            target_Time = starting_Time + time_Off;

            if (current_Time >= target_Time)
            {
                Activate();
                FrameSRendender.enabled = false;
                starting_Time = current_Time;
            }
        }
    }
    void Activate()
    {
        spriteRenderer.enabled = true;
        boxCollider2D.enabled = true;
        isActive = true;
    }

    void Deactivate()
    {
        spriteRenderer.enabled = false;
        boxCollider2D.enabled = false;
        isActive = false;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        TrgSnd.Play();
        ondestroy = true;
        // Worked example: the first hit gives count 1 and count2 1 + 2 = 3. Hits 2 to 10 bring
        // count2 to 12. Hit 11 gives 13 + 2 = 15.
        count++;
        count2++;
        if (count == 1)
        {
            count2 = count2 + 2;
        }
        else if (count == 11)
        {
            count2 = count2 + 2;
        }
        else if (count == 21)
        {
            count2 = count2 + 2;
        }

        Instantiate(brickParticle, transform.position, Quaternion.identity);
        print("destroy is " + ondestroy + "and count is "+count);
    }
    /// <summary>
    /// Deactivate2 and Activate2 switch only Frame's renderer, leaving the block's own sprite and
    /// collider as they are.
    /// </summary>
    void Deactivate2()
    {

        FrameSRendender.enabled = false;
    }
    void Activate2()
    {

        FrameSRendender.enabled = true;
    }
    void Reset()
    {

        // Time.timeScale is set back to 1 before the reload, because the time scale carries over
        // into the reloaded scene.
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
