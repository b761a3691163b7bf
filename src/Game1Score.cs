/*
 * Shows the current score that Update reads from PlayerPrefs each frame, and keeps the stored best
 * score for this mode.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Game1Score : MonoBehaviour {
	public Text ScoreText;
	public Text MaxScore;
	public Text Scr;
	public string score;
	public int SelectScore;
	public int BestScore;
	public int max;

	public AudioSource BestScoreSnd;
	public AudioSource ScoreSnd;

	
	private List<int> ScoreList;

	void Start () {
		 ScoreList= new List<int>();
	BestScore = PlayerPrefs.GetInt("BestScore1",0);

		string LastScene = PlayerPrefs.GetString("LastSceneLoaded");

		if(LastScene == "02_Game 1"){ 
		Scr.transform.localScale = Vector3.zero;	// for title
		}
	}
	void Update () {


		score = PlayerPrefs.GetString("Score1");
		ScoreText.text = PlayerPrefs.GetString("Score1");
		// A missing or non-numeric score parses to 0.
		int.TryParse (score, out SelectScore);
	
 		// The >= test also rewrites and saves the best score on frames where current equals best,
 		// such as both being 0.
 		if(SelectScore >= BestScore){
			BestScore = SelectScore; 

			
			PlayerPrefs.SetInt("BestScore1",BestScore);
		
			MaxScore.text = BestScore.ToString();
            PlayerPrefs.Save();
			
	
	
		}
	
		
	}
	}
