/*
 * An obstacle that blinks on a timer. Its sprite and collider are on for time_On seconds and off
 * for time_Off seconds. Frame's sprite is shown during the off phase so the obstacle's place stays
 * visible. Each phase is timed from starting_Time against Time.time. Collisions only play the hit
 * sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BlinkingObstacle : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject Frame;
    public AudioSource BallHitSnd;
    bool isActive;
    float current_Time;
    float starting_Time;
    float target_Time;

    private SpriteRenderer spriteRenderer;


    private SpriteRenderer FrameSRendender;
    private BoxCollider2D boxCollider2D;

    public float time_On = 1f;
    public float time_Off = 2f;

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
                // Frame is switched in the opposite direction to the block: shown here while the
                // block is off, and hidden again when the block turns back on.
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

    /// <summary>
    /// Plays the hit sound only; the obstacle sets no flag and keeps no count.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        BallHitSnd.Play();

    }
}
