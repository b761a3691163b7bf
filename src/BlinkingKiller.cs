/*
 * A killer block that blinks like the other blinking blocks. Frame's sprite is shown while the
 * block is off and hidden while it is on. Any collision plays a sound, sets OnDestroy and spawns a
 * particle effect at the block's position; Ball reads OnDestroy to show its aiming arrow. Reset
 * sets the time scale back to 1 and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BlinkingKiller : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject Frame;
    bool isActive;
    float current_Time;
    float starting_Time;
    float target_Time;

    private SpriteRenderer spriteRenderer;
    private SpriteRenderer FrameSRendender;
    private BoxCollider2D boxCollider2D;

    public float time_On = 1f;
    public float time_Off = 2f;
    public AudioSource BallDstrSnd;
    /// <summary>
    /// Set to true on the first collision; nothing in this class sets it back to false.
    /// </summary>
    public bool OnDestroy = false;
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

            if (current_Time >= target_Time)
            {
                Deactivate();
                // Frame becomes visible during the off phase, so the block's place can still be
                // seen.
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
        // Runs for any colliding object, not only the ball.
        BallDstrSnd.Play();
        OnDestroy = true;
        Instantiate(brickParticle, transform.position, Quaternion.identity);

    }
    void Reset()
    {

        // Time.timeScale is kept across scene loads, so it is set back to 1 before the reload to
        // keep the new scene from starting paused.
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
