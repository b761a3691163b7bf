/*
 * Reads the last score from PlayerPrefs and shows it. When the score reaches the stored best, it
 * saves the score as the best and reports it through LogicLeaderboards.Instance, which must
 * already be set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Image NewBestScore;
    public int ShowRewAd;
    public Text ScoreText;
    public Text MaxScore;
    public Text G1Score;
    public string score;
    public  int SelectScore;
    public  int BestScore;
    public  int max;
    public  AudioSource ScoreSnd;
    public  AudioSource BestScoreSnd;
    public  bool playsound=false;

    void Start ()
    {
        NewBestScore.transform.localScale = new Vector3(0,0,0);
        string CurrScene = PlayerPrefs.GetString("LastSceneLoaded");
        if (CurrScene == "02_Game")
        {
            G1Score.transform.localScale =Vector3.zero;
        }
        BestScore = PlayerPrefs.GetInt("BestScore", 0);
        ScoreSnd.Play();
        score = PlayerPrefs.GetString("Score");
        ScoreText.text = PlayerPrefs.GetString("Score");
        // Score must hold an integer string, or int.Parse throws and the rest of Start is skipped.
        SelectScore = int.Parse(score);
        if (SelectScore > BestScore)
        {
            BestScore = SelectScore;
            PlayerPrefs.SetInt("BestScore", BestScore);
            MaxScore.text = BestScore.ToString();
            NewBestScore.transform.localScale = new Vector3(1,1,1);
            LogicLeaderboards.Instance.ReportScore(BestScore);
            BestScoreSnd.Play();
            ScoreSnd.Pause();
            PlayerPrefs.Save();
        }
        // Runs for a tie and, since the block above sets BestScore to SelectScore, for a new best
        // as well; a tie gets no badge or best sound.
        if (SelectScore == BestScore)
        {
            BestScore = SelectScore;
            PlayerPrefs.SetInt("BestScore", BestScore);
            MaxScore.text = BestScore.ToString();
            LogicLeaderboards.Instance.ReportScore(BestScore);
            ScoreSnd.Pause();
            PlayerPrefs.Save();
        }
        

    }
    void Update()
    {

    }
}
