using UnityEngine;

/// <summary>
/// Uses a different ad API from BanerAdLaunch and shows its banner at the bottom.
/// </summary>
public class BannerAdScore : MonoBehaviour {
    // Use this for initialization
    void Start () {
        // show banner
        admob.Admob.Instance().initAdmob("YOUR_AD_UNIT_ID_1",string.Empty); // this call must be made first
        // show the banner with the following:
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(320, 50), admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
