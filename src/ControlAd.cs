using UnityEngine;
using UnityEngine.Advertisements;


public class ControlAd : MonoBehaviour
{
    /// <summary>
    /// Read from and written back to the "ShowInAd" preference, defaulting to 0 when unset.
    /// </summary>
    public int ShowAd; //Ad enable variable 
    // Use this for initialization
    void Start()
    {
        ShowAd = PlayerPrefs.GetInt("ShowInAd");

        Debug.Log("SHOW IN AD" + ShowAd);
        // Writes back the value just read, so the stored value only changes from 0 when it was
        // missing.
        PlayerPrefs.SetInt("ShowInAd", ShowAd);
        PlayerPrefs.Save();

    }

    // Update is called once per frame
    void Update()
    {

    }
}
