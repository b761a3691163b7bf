/*
 * A target block that moves between pos1 and pos2 like the other moving blocks and counts hits.
 * Each collision plays TrgSnd, spawns particles and raises count2, which PaddleControls.SwipeCount
 * adds to the remaining swipes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MovingTarget : MonoBehaviour
{
    public bool ondestroy;
    public Vector3 pos1 = new Vector3(-4f, 2f,0f);
    public Vector3 pos2 = new Vector3(4f, 0f, 0f);
	private float startTime;
	private float movingLenght;
	public bool reverseMove;
	public float speed;
    public ParticleSystem brickParticle;
    public int count;
    public int count2;
    public AudioSource TrgSnd;

    void Start()
	{
		startTime = Time.time;
        movingLenght = Vector3.Distance(pos1, pos2);
	}
	void Update()
	{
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
       /// <summary>
       /// count2 gains 1 per hit plus 2 more on hits 1, 6 and 11, so it is 3 after hit 1, 10 after
       /// hit 6 and 17 after hit 11.
       /// </summary>
       void OnCollisionEnter2D(Collision2D collision)
    {
        TrgSnd.Play();
        ondestroy = true;
        count++;
        count2++;
        if (count == 1)
        {
            ++count2;
            ++count2;
        }
        else if (count == 6)
        {
            ++count2;
            ++count2;
        }
        else if (count == 11)
        {
            ++count2;
            ++count2;
        }
        Instantiate(brickParticle, transform.position, Quaternion.identity);
    }
  
    void Reset()
    {
        // The global time scale is restored before the current level reloads.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
}
