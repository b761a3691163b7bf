/*
 * Moves the object back and forth between pos1 and pos2 at a steady speed. When something collides
 * with it, it plays a sound, sets ondestroy and spawns the particle effect at its position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MovingKiller : MonoBehaviour
{
    public bool ondestroy;
    public Vector3 pos1 = new Vector3(-4f, 4.15f, 0f);
    public Vector3 pos2 = new Vector3(4f, 4.15f, 0f);
    public AudioSource BallDstrSnd;
    private float startTime;
    private float movingLenght;
    public bool reverseMove;
    public float speed;
    public ParticleSystem brickParticle;

    void Start()
    {
        startTime = Time.time;
        movingLenght = Vector3.Distance(pos1, pos2);
    }
    void Update()
    {
        float distCovered = (Time.time - startTime) * speed;
        // With the default points 8 units apart and speed 2, this reaches 1 after 4 seconds;
        // Vector2.Lerp clamps above 1, so the object rests exactly on the end point.
        float fractionOfJourney = distCovered / movingLenght;

        if (reverseMove)
            transform.position = Vector2.Lerp(pos1, pos2, fractionOfJourney);
        else
            transform.position = Vector2.Lerp(pos2, pos1, fractionOfJourney);
        // Exact equality holds once the clamped lerp lands on an end point; the direction then
        // flips and the leg timer restarts.
        if (fractionOfJourney > 0 && (Vector3.Distance(transform.position, pos2) == 0 || Vector3.Distance(transform.position, pos1) == 0))
        {
            if (reverseMove) reverseMove = false;
            else reverseMove = true;
            startTime = Time.time;
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        BallDstrSnd.Play();
        ondestroy = true;
        Instantiate(brickParticle, transform.position, Quaternion.identity);
    }

    void Reset()
    {
        // Time.timeScale is global and survives a scene load, so it is set back to 1 before the
        // level reloads.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
}
