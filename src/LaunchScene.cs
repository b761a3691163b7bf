using UnityEngine;
using UnityEngine.SceneManagement;

public class LaunchScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void HomeScene()
	{
		// Opens the main game scene.
		Application.LoadLevel("02_Game");
	}
}
