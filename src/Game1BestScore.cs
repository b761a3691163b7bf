/*
 * Loads the BestScore1 preference (default 0) in Start and writes it into MaxScore each frame; the
 * BestScore label is hidden when coming from 02_Game 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game1BestScore : MonoBehaviour
{
	public Text MaxScore;
	public Text BestScore;
	public int BScore;
	public Game1Score Scr;

	private void Start()
	{
		string LastScene = PlayerPrefs.GetString("LastSceneLoaded");
		if (LastScene == "02_Game 1")
		{
			this.BestScore.transform.localScale = Vector3.zero;
		}
		this.BScore = PlayerPrefs.GetInt("BestScore1", 0);
	}

	private void Update()
	{
		this.MaxScore.text = this.BScore.ToString();
	}
}
