/*
 * Button handlers that hide the banner ad before changing scene; LoadLastScene returns to the
 * scene whose name is stored in PlayerPrefs under LastSceneLoaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LastLoadScene : MonoBehaviour {
	public int ShowRewAd;
	public int ShowInterAd;

	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void LoadLastScene()
	{
		string LastScene = PlayerPrefs.GetString("LastSceneLoaded");
		BanerAdLaunch.Instance.HideBannerAd(true);
		SceneManager.LoadScene(LastScene);
	
	}
	public void LoadScene2(){
		BanerAdLaunch.Instance.HideBannerAd(true);
		Application.LoadLevel("02_Game");

	}
}
