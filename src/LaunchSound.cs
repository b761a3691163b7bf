using UnityEngine;

public class LaunchSound : MonoBehaviour {
	public AudioSource LaunchSnd;
	// Use this for initialization
	void Start () {
		// Plays once when the scene starts.
		LaunchSnd.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
