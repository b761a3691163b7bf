/*
 * Escape quits the application, or, while LaunchOptions is shown at full scale, hides that panel
 * instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Quit : MonoBehaviour {
    public int ShowRewAd;
    public int ShowInterAd;
    public GameObject LaunchOptions;
    void Start ()
    {     
    }
    void Update()
    {
        // Escape closes the application, or the options panel while it is shown.
        if (Input.GetKeyDown(KeyCode.Escape) && (LaunchOptions.transform.localScale != new Vector3(1,1,1)))
        {
            print("WORK");
            Application.Quit();
      }
        // Checked after the quit test; in the other order, hiding the panel would make the quit
        // test pass in the same frame.
        if (Input.GetKeyDown(KeyCode.Escape)&& (LaunchOptions.transform.localScale == new Vector3(1,1,1)))
        {
            LaunchOptions.transform.localScale = new Vector3(0,0,0);
        }
    }
}
