/*
 * Moves back and forth between pos1 and pos2 like the other moving blocks, restarting the leg
 * timer at each end; a collision only plays BallHitSnd.
 */
using UnityEngine;

public class MovingObstacle : MonoBehaviour
{
    public Vector3 pos1 = new Vector3(-4, 6.0f,0f);
    public Vector3 pos2 = new Vector3(4.3f, 7.8f,0f);
	private float startTime;
	private float movingLenght;
	public bool reverseMove;
	public float speed;
    public AudioSource BallHitSnd;

    void Start()
	{
		startTime = Time.time;
        movingLenght = Vector3.Distance(pos1, pos2);
    }
	void Update()
	{
		// With speed 0 the fraction stays 0, so the object sits at its start point and never turns
		// round.
		float distCovered = (Time.time - startTime) * speed;
        float fractionOfJourney = distCovered / movingLenght;

        if (reverseMove)
            transform.position = Vector2.Lerp(pos1, pos2, fractionOfJourney);
        else
            transform.position = Vector2.Lerp(pos2, pos1, fractionOfJourney);
        if (fractionOfJourney > 0 && (Vector3.Distance(transform.position, pos2) == 0 || Vector3.Distance(transform.position, pos1) == 0))
        {
			if (reverseMove) reverseMove = false;
			else reverseMove = true;
				startTime = Time.time;
		}
	}

    void OnCollisionEnter2D(Collision2D collision)
    {
        BallHitSnd.Play();
    }
}
