/*
 * Counts launches of this scene in PlayerPrefs and shows an interstitial at certain counts. Each
 * Start adds the stored ShowInterAd step to the stored ShowInAd total and saves the new total at
 * once. It then asks BanerAdLaunch.Instance to show an interstitial when the total equals one of
 * the listed values.
 */
using UnityEngine;

public class ManageInterAd : MonoBehaviour
{
    public int ShowAd;
    public int ShowIAd;

    void Start()
    {
            ShowAd = PlayerPrefs.GetInt("ShowInterAd");

            ShowIAd = PlayerPrefs.GetInt("ShowInAd");

            ShowIAd = ShowIAd + ShowAd;

            PlayerPrefs.SetInt("ShowInAd", ShowIAd);
            PlayerPrefs.Save();
        // Example: with ShowInterAd stored as 1 and ShowInAd as 5, the total becomes 6 and an ad
        // shows; at 7 nothing shows. Missing keys read as 0, so with no step stored the total
        // never moves.
        if (ShowIAd == 1
            || ShowIAd == 3
            || ShowIAd == 6
            || ShowIAd == 9
            || ShowIAd == 12
            || ShowIAd == 15
            || ShowIAd == 18
            || ShowIAd == 21
            || ShowIAd == 24
            || ShowIAd == 27
            || ShowIAd == 30
            || ShowIAd == 33
            || ShowIAd == 36
            || ShowIAd == 39
            || ShowIAd == 42
            || ShowIAd == 45
            || ShowIAd == 48
            || ShowIAd == 51
            || ShowIAd == 54
            || ShowIAd == 57
            || ShowIAd == 60
            || ShowIAd == 63
            || ShowIAd == 66
            || ShowIAd == 69
            || ShowIAd == 72
            || ShowIAd == 75
            || ShowIAd == 78
            || ShowIAd == 81
            || ShowIAd == 94
            || ShowIAd == 97
            || ShowIAd == 100)
        {
            BanerAdLaunch.Instance.ShowInterstitial();
			Debug.Log("show ad");
        }
    }

    private void Update()
    {
     
    }
}
