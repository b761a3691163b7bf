using UnityEngine;
using UnityEngine.SceneManagement;

public class GotoLaunch_1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The back key on Android comes through as Escape and returns to the launch scene.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		print("WORK");
		Application.LoadLevel("01_Launch");
	}
}
}
