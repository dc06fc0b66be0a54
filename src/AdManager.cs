/*
 * Keeps one persistent ad controller that starts the MoPub Android SDK, picks tablet or phone ad
 * unit IDs and drives a banner, two interstitials and a rewarded video. Start initializes the SDK
 * and subscribes to its events; once the SDK reports ready, a coroutine requests the start
 * interstitial, the banner and the end-game interstitial in turn. Loaded and failed callbacks flip
 * private flags that the public Show and Play methods check before showing anything. End-game
 * requests are gated by the time since the last ad and a shrinking cap, and a first-ever session
 * skips the start interstitial and the banner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake; later copies destroy themselves, so other scripts reach
    /// the manager through this field.
    /// </summary>
    public static AdManager instance = null;

    private string endGameInterstitialID;
    private string bannerID;
    private string startInterstitialID;
    private string rewardedID;

    /// <summary>
    /// Blocks a second end-game request while one is pending; cleared on failure or after the ad is
    /// shown, not on load.
    /// </summary>
    private bool endGameRequested;
    private bool startLoaded;

    private bool endGameLoaded;

    private bool isTablet;
    private bool moPubInitiated;

    /// <summary>
    /// Real time in seconds when an ad was last shown; starting at -300 lets the first end-game
    /// request pass the time check.
    /// </summary>
    private float lastAd = -300;
    /// <summary>
    /// Minimum spacing used by the end-game gate, lowered by UpdateCapping after each end-game
    /// show.
    /// </summary>
    private float cappingAd = 160;

    private bool rewardedLoaded;
    private bool rewardedRequested;

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;

        // Converts the width to 160-dpi units: 1080 px at 480 dpi gives 360, a phone, while 1536
        // px at 320 dpi gives 768, at or above 720, so a tablet.
        float ppi = Screen.width / (Screen.dpi / 160f);
        isTablet = ppi >= 720;

        // Keeps the manager, its event subscriptions and its coroutines alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        if (Analytics.instance == null || !Analytics.instance.firstOpenEver)
        {
            // Uses the same first-ever-session condition that RequestBanner checks before creating
            // the banner.
            StaticData.bannerloaded = true;
        }

        InitiateMopub();
    }

    private void InitiateMopub()
    {
        MoPubBase.SdkConfiguration configuration = new MoPubBase.SdkConfiguration()
        {
            AdUnitId = "YOUR_PHONE_BANNER_AD_UNIT_ID",
            AdvancedBidders = new MoPubBase.AdvancedBidder[]
            {},
            NetworksToInit = new MoPubBase.RewardedNetwork[]
            {
                MoPubBase.RewardedNetwork.AdMob
            },
            MediationSettings = new MoPubBase.MediationSetting[]
            {}
        };

        MoPubAndroid.InitializeSdk(configuration);

        // The unit IDs must be set here, before the plugin loads below receive them as arrays.
        if (isTablet)
        {
            bannerID = "YOUR_TABLET_BANNER_AD_UNIT_ID";
            startInterstitialID = "YOUR_TABLET_START_INTERSTITIAL_AD_UNIT_ID";
            endGameInterstitialID = "YOUR_TABLET_END_GAME_INTERSTITIAL_AD_UNIT_ID";
            rewardedID = "YOUR_TABLET_REWARDED_AD_UNIT_ID";
        }
        else
        {
            bannerID = "YOUR_PHONE_BANNER_AD_UNIT_ID";
            startInterstitialID = "YOUR_PHONE_START_INTERSTITIAL_AD_UNIT_ID";
            endGameInterstitialID = "YOUR_PHONE_END_GAME_INTERSTITIAL_AD_UNIT_ID";
            rewardedID = "YOUR_PHONE_REWARDED_AD_UNIT_ID";
        }

        string[] bannerAdUnitIds = new string[1];
        bannerAdUnitIds[0] = bannerID;

        string[] interstitialAdUnitIds = new string[2];
        interstitialAdUnitIds[0] = startInterstitialID;
        interstitialAdUnitIds[1] = endGameInterstitialID;

        string[] rewardAdUnitIds = new string[1];
        rewardAdUnitIds[0] = rewardedID;

        MoPubAndroid.LoadBannerPluginsForAdUnits(bannerAdUnitIds);
        MoPubAndroid.LoadInterstitialPluginsForAdUnits(interstitialAdUnitIds);
        MoPubAndroid.LoadRewardedVideoPluginsForAdUnits(rewardAdUnitIds);

        MoPubManager.OnSdkInitializedEvent += OnSdkInitializedEvent;
        MoPubManager.OnAdLoadedEvent += OnAdLoadedEvent;

        MoPubManager.OnInterstitialLoadedEvent += OnInterstitialLoadedEvent;
        MoPubManager.OnInterstitialFailedEvent += OnInterstitialFailedEvent;

        //rewarded videos
        MoPubManager.OnRewardedVideoClosedEvent += OnRewardedVideoClosedEvent;
        MoPubManager.OnRewardedVideoFailedEvent += OnRewardedVideoFailedEvent;
        MoPubManager.OnRewardedVideoLoadedEvent += OnRewardedVideoLoadedEvent;
        MoPubManager.OnRewardedVideoExpiredEvent += OnRewardedVideoExpiredEvent;
        MoPubManager.OnRewardedVideoFailedToPlayEvent += OnRewardedVideoFailedToPlayEvent;
        MoPubManager.OnRewardedVideoReceivedRewardEvent += OnRewardedVideoReceivedRewardEvent;
    }

    private void OnSdkInitializedEvent(string adUnitId)
    {
        moPubInitiated = true;

        // All ad requests start from here, so each one sees moPubInitiated already set.
        StartCoroutine(WaitAndContinueAdInitiation());

        if (Analytics.instance != null)
        {
            Analytics.instance.CheckGDPR();
        }
    }

    private void OnAdLoadedEvent(string adUnitId, float height)
    {
        // Any unit reporting through this event has its banner shown at once.
        MoPubAndroid.ShowBanner(adUnitId, true);
    }

    private void OnInterstitialFailedEvent(string adUnitId, string error)
    {
        // Only the end-game unit resets its flags on failure, letting a later
        // RequestEndGameInterstitial try again.
        if (adUnitId == endGameInterstitialID)
        {
            endGameLoaded = false;
            endGameRequested = false;
        }
    }

    private void OnInterstitialLoadedEvent(string adUnitId)
    {
        // Any unit other than the start interstitial is treated as the end-game one.
        if (adUnitId == startInterstitialID)
        {
            startLoaded = true;
        }
        else
        {
            endGameLoaded = true;
        }
    }

    private void UpdateCapping()
    {
        // Lowers the cap by 20 per end-game show down to a floor: 160, 140, 120, 100, then it
        // stays at 100 because 100 is not above 110.
        if (cappingAd > 110)
        {
            cappingAd -= 20;
        }
    }

    /// <summary>
    /// Spaces the first requests about 1, 9 and 17 seconds after SDK init.
    /// </summary>
    private IEnumerator WaitAndContinueAdInitiation()
    {
        yield return new WaitForSeconds(1);

        RequestStartInterstitial();

        yield return new WaitForSeconds(8);

        RequestBanner();

        yield return new WaitForSeconds(8);

        RequestEndGameInterstitial();
    }

    public void RequestEndGameInterstitial()
    {
        if (Analytics.instance != null)
        {
            Analytics.instance.RegisterFCM();
        }

        // Also tops up the rewarded video, whose own guard skips the request when one is loaded or
        // pending.
        RequestRewardBasedVideo();

        StartCoroutine(RequestInterstitialAfterDelay());
    }

    private IEnumerator RequestInterstitialAfterDelay()
    {
        yield return new WaitForSeconds(5);

        // Goes on only once at least cappingAd minus 20 seconds have passed since the last ad,
        // measured after the 5-second wait: with lastAd 100 and cap 160, at time 230 the sum 250
        // is below 260 and it stops; at 240 it proceeds.
        if ((Time.realtimeSinceStartup + 20) < (lastAd + cappingAd))
        {
            yield break;
        }

        // Lets the request through only when the total is at least 40 or exactly 27.
        if (StaticData._levels_total < 40 && StaticData._levels_total != 27)
        {
            yield break;
        }

        if (!moPubInitiated || endGameRequested)
        {
            yield break;
        }

        endGameRequested = true;
        endGameLoaded = false;
        MoPubAndroid.RequestInterstitialAd(endGameInterstitialID, string.Empty, string.Empty);
    }

    private void RequestStartInterstitial()
    {
        if (!moPubInitiated || (Analytics.instance != null && Analytics.instance.firstOpenEver))
        {
            return;
        }

        MoPubAndroid.RequestInterstitialAd(startInterstitialID, string.Empty, string.Empty);
    }

    public void DestroyInterstitial()
    {
    }

    private void RequestBanner()
    {
        if (Analytics.instance != null && Analytics.instance.firstOpenEver)
        {
            return;
        }

        MoPubAndroid.CreateBanner(bannerID, MoPubBase.AdPosition.BottomCenter);
    }

    public void ShowEndGameInterstitial()
    {
        if (!endGameLoaded)
        {
            return;
        }

        // Recording the show time restarts the interval that RequestInterstitialAfterDelay
        // measures; the start and rewarded ads set it too.
        lastAd = Time.realtimeSinceStartup;

        MoPubAndroid.ShowInterstitialAd(endGameInterstitialID);
        // Clearing both flags lets the next RequestEndGameInterstitial load a fresh ad.
        endGameRequested = false;
        endGameLoaded = false;
        UpdateCapping();
    }

    public void ShowStartInterstitial()
    {
        if (Analytics.instance != null && Analytics.instance.firstOpenEver)
        {
            return;
        }

        if (!startLoaded)
        {
            return;
        }

        lastAd = Time.realtimeSinceStartup;

        MoPubAndroid.ShowInterstitialAd(startInterstitialID);
        startLoaded = false;
    }

    //Rewarded video 
    private void OnRewardedVideoClosedEvent(string adUnitId)
    {
        // Closing, failing to play and granting a reward all end the watching state and clear both
        // flags, so RequestRewardBasedVideo can load another.
        StaticData.watchingVideo = false;
        rewardedRequested = false;
        rewardedLoaded = false;
    }

    private void OnRewardedVideoFailedEvent(string adUnitId, string error)
    {
        rewardedRequested = false;
        rewardedLoaded = false;
    }

    private void OnRewardedVideoLoadedEvent(string adUnitId)
    {
        rewardedLoaded = true;
    }

    /// <summary>
    /// An expired ad can no longer be shown, so it is reset like a failure.
    /// </summary>
    private void OnRewardedVideoExpiredEvent(string adUnitId)
    {
        rewardedRequested = false;
        rewardedLoaded = false;
    }

    private void OnRewardedVideoFailedToPlayEvent(string adUnitId, string error)
    {
        StaticData.watchingVideo = false;
        rewardedRequested = false;
        rewardedLoaded = false;
    }

    private void OnRewardedVideoReceivedRewardEvent(string adUnitId, string label, float amount)
    {
        StaticData.watchingVideo = false;
        rewardedRequested = false;
        rewardedLoaded = false;
    }

    public bool RewardedAvailable()
    {
        return rewardedLoaded;
    }

    public void PlayRewarded()
    {
        if (rewardedLoaded)
        {
            // watchingVideo stays true until the close, failed-to-play or reward callback resets
            // it.
            StaticData.watchingVideo = true;
            lastAd = Time.realtimeSinceStartup;
            MoPubAndroid.ShowRewardedVideo(rewardedID);
        }
        else
        {
            StaticData.watchingVideo = false;
        }
    }

    public void RequestRewardBasedVideo()
    {
        if (!moPubInitiated || RewardedAvailable() || rewardedRequested)
        {
            return;
        }

        // Marked as requested before the call, so repeated calls are ignored until a callback
        // clears the flag.
        rewardedRequested = true;
        rewardedLoaded = false;

        MoPubAndroid.RequestRewardedVideo(rewardedID);
    }
}
