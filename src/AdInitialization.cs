/*
 * Starts several ad networks when the scene loads: AdMob, Unity Ads, Heyzap, StartApp and
 * AppLovin, fetching interstitials where each offers it. It then shows an AdMob banner at top left
 * and tries an interstitial at once. The public methods redisplay that banner or remove a native
 * banner by name.
 */
using admob;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdInitialization : MonoBehaviour
{
    private void Awake()
    {
        // Resets time to normal speed in case an earlier scene left it paused at zero.
        Time.timeScale = 1f;
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        Admob.Instance().loadInterstitial();
        Admob.Instance().showBannerRelative(AdSize.Banner,
                                            AdPosition.TOP_LEFT, 0,
                                            "defaultBanner");

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",
                               Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

        // Runs right after loadInterstitial, so the AdMob interstitial may not be ready yet;
        // StartApp's splash is then shown instead.
        ShowInterstitial();
    }
    private void ShowInterstitial()
    {
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
        }
        else
        {
            StartApp.StartAppWrapper.showSplash();
        }
    }
    /// <summary>
    /// Uses the same size, position and "defaultBanner" name as Awake.
    /// </summary>
    public void func1()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner,
                                            AdPosition.TOP_LEFT, 0,
                                            "defaultBanner");
    }
    public void func6()
    {
        // Targets "defaultNativeBanner", not the "defaultBanner" shown elsewhere in this class.
        Admob.Instance().removeNativeBanner("defaultNativeBanner");
    }
}
