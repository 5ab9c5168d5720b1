/*
 * Connects the Appodeal ad SDK to a Unity scene and to the shop component. Start reads a saved
 * ads-off flag, initializes the SDK with this object registered for banner, interstitial and video
 * callbacks, and sets auto-caching based on that flag. The public methods show or hide ads: banner
 * and interstitial display check the flag, while video display does not. Video callbacks pass on
 * to the shop found in Start, which enables its video button, reports an error or grants coins.
 */
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;

public class Banner : MonoBehaviour, IBannerAdListener, IInterstitialAdListener, IVideoAdListener {
    public float seed;
    /// <summary>
    /// Holds 1 when ads are disabled; any other value means ads are on, including the 0 that
    /// PlayerPrefs.GetInt returns for a missing key.
    /// </summary>
    private int adsOff;
    private TextMesh adText;
    private ShopScriptCS ShopScript;

    /// <summary>
    /// The adsOff change affects ShowBanner and ShowInterstitial at once, and the saved "adsd" key
    /// lets Start restore it on the next launch.
    /// </summary>
    public void DisableAds() {
        adsOff = 1;
        Debug.Log("disabling ads");
        PlayerPrefs.SetInt("adsd", 1);
        PlayerPrefs.Save();
    }

    public void RequestBanner() {
        Appodeal.show(16);
    }

    public void HideBanner()
    {
        Appodeal.hide(16);
        Debug.Log("hiding banner");
    }

    public void ShowBanner() {
        if (adsOff != 1) {
            RequestBanner();
            Debug.Log("showing banner");
        }
    }

    public void RequestInterstitial() {
    }

    public int playCount = 2;

    public void ShowInt() {
        ShowInterstitial();
        RequestInterstitial();
    }

    public void ShowInterstitial() {
        // Both conditions must hold; when nothing is loaded, this only logs and does not request a
        // load.
        if (Appodeal.isLoaded(1) && adsOff != 1) {
            Appodeal.show(1);
        } else {
            print("Interstitial is not ready yet or ads are disabled.");
        }

    }

    public void CacheVideo() {
        Appodeal.cache(2);
    }

    public void ShowVideo() {
        // This does not check adsOff, so video can still be shown after ads are disabled.
        if (Appodeal.isLoaded(2)) {
            Appodeal.show(2);
        } else {
            print("Video is not ready");
        }
    }

    /// <summary>
    /// ShopScript and adText are looked up here, so the video callbacks depend on Start having run
    /// and on "MenuGroup/Shop" existing.
    /// </summary>
    public void Start() {
        ShopScript = GameObject.Find("MenuGroup/Shop").GetComponent<ShopScriptCS>();
        adText = GameObject.FindGameObjectWithTag("adtxt").GetComponent<TextMesh>();
        adsOff = PlayerPrefs.GetInt("adsd");
        string appKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.initialize(appKey);
        Appodeal.setBannerCallbacks(this);
        Appodeal.setInterstitialCallbacks(this);
        Appodeal.setVideoCallbacks(this);
        if (adsOff != 1) {
            adText.text = "AND DISABLE ADS";
            // Turns auto-caching on, then off again for the value that CacheVideo and ShowVideo
            // use, so video loads only through CacheVideo.
            Appodeal.setAutoCache(127, true);
            Appodeal.setAutoCache(2, false);
        } else if (adsOff == 1) {
            adText.text = "ADS ARE DISABLED";
            Appodeal.setAutoCache(127, false);
        }
    }



    private void Update() {
    }

    public void onBannerLoaded() {
        print("banner loaded");
    }

    public void onBannerFailedToLoad() {
        print("banner failed");
    }

    public void onBannerShown() {
        print("banner opened");
    }

    public void onBannerClicked() {
        print("banner clicked");
    }

    public void onInterstitialLoaded() {
        print("Interstitial loaded");
    }

    public void onInterstitialFailedToLoad() {
        print("Interstitial failed");
    }

    public void onInterstitialShown() {
        print("Interstitial opened");
    }

    public void onInterstitialClosed() {
        print("Interstitial closed");
    }

    public void onInterstitialClicked() {
        print("Interstitial clicked");
    }

    public void onVideoLoaded() {
        print("Video loaded");
        ShopScript.EnableVidBtn();
    }

    public void onVideoFailedToLoad() {
        print("Video failed");
        ShopScript.ErrorVid();
    }

    public void onVideoShown() {
        print("Video opened");
    }

    /// <summary>
    /// Closed, clicked and finished each reward their own amount, so if the SDK reports finished
    /// and then closed for one viewing, the shop receives 200 and then 100.
    /// </summary>
    public void onVideoClosed() {
        print("Video closed");
        ShopScript.RewardCoins(100);
    }

    public void onVideoClicked() {
        print("Video clicked");
        ShopScript.RewardCoins(300);
    }

    public void onVideoFinished() {
        print("Video finished");
        ShopScript.RewardCoins(200);
    }
    /// <summary>
    /// Enables the video button from the current load state instead of waiting for onVideoLoaded,
    /// so a video that is already loaded is also covered.
    /// </summary>
    public void RedundantVidCheck() {
        if (Appodeal.isLoaded(2)) {
            ShopScript.EnableVidBtn();
        }
    }
}
