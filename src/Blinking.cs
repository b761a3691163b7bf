/*
 * Makes its object blink on a timer. The sprite and collider are on for time_On seconds, then off
 * for time_Off seconds, over and over. Update compares Time.time with the start of the current
 * phase and switches phase once that phase's duration has passed.
 */
using UnityEngine;

public class Blinking : MonoBehaviour
{
    public GameObject thisObject;
    bool isActive;
    float current_Time;
    float starting_Time;
    float target_Time;

    private SpriteRenderer spriteRenderer;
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
                // The next phase starts at the frame in which the switch was seen, not at the
                // exact target time, so a phase can run up to one frame long. Example: with
                // time_On 1 starting at 0, a frame at 1.02 switches, and the off phase is timed
                // from 1.02.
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

}
