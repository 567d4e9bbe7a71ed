// Stand-in for the ad networks (not rebuilt): it shows no ads and prints what it was asked.
using UnityEngine;

/// <summary>
/// Banner and interstitial calls of the level and menu.
/// </summary>
public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void HideBanner()
    {
        MonoBehaviour.print("Ads: banner hidden");
    }

    public void ShowBannerAtTop()
    {
        MonoBehaviour.print("Ads: banner shown at the top");
    }

    public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp()
    {
        MonoBehaviour.print("Ads: pause ad shown");
    }
}
