/*
 * Shows the best score saved in PlayerPrefs under "BestScore" (0 if none) in MaxScore. It shrinks
 * G1MaxScore to zero scale when "LastSceneLoaded" holds "02_Game".
 */
using UnityEngine;
using UnityEngine.UI;

public class BestScore : MonoBehaviour {
    public Text MaxScore;
    public Text G1MaxScore;
    public int BScore;
    public Score Scr;
    // Use this for initialization
    void Start () {
        string  ActiveScene =  PlayerPrefs.GetString("LastSceneLoaded");
        if(ActiveScene == "02_Game")
        {
            G1MaxScore.transform.localScale = Vector3.zero;
        }
        BScore = PlayerPrefs.GetInt("BestScore",0);
        MaxScore.text = BScore.ToString();
    }
	
	// Update is called once per frame
	void Update () {
    

    }
}
