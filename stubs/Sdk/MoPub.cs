// Stand-in for the MoPub ad SDK (Unity plugin, Android side): records and prints what it is asked,
// and answers through the MoPubManager events on a later engine frame, the way the SDK calls back.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Types shared by the ad SDK's platform classes.</summary>
public static class MoPubBase
{
    /// <summary>Where a banner is placed on screen.</summary>
    public enum AdPosition
    {
        TopLeft,
        TopCenter,
        TopRight,
        Centered,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    /// <summary>Mediated networks the SDK can start at init.</summary>
    public enum RewardedNetwork
    {
        AdMob
    }

    /// <summary>A bidder taking part in advanced bidding.</summary>
    public class AdvancedBidder
    {
    }

    /// <summary>Per-network mediation settings passed at init.</summary>
    public class MediationSetting
    {
    }

    /// <summary>What InitializeSdk is given.</summary>
    public class SdkConfiguration
    {
        public string AdUnitId;
        public AdvancedBidder[] AdvancedBidders;
        public RewardedNetwork[] NetworksToInit;
        public MediationSetting[] MediationSettings;
    }

    public static class Consent
    {
        public enum Status
        {
            Unknown,
            Denied,
            Consented
        }
    }
}

/// <summary>The SDK's callbacks. Raised by MoPubAndroid on a later frame.</summary>
public static class MoPubManager
{
    public static event Action<string> OnSdkInitializedEvent;
    public static event Action<string, float> OnAdLoadedEvent;
    public static event Action<string> OnInterstitialLoadedEvent;
    public static event Action<string, string> OnInterstitialFailedEvent;
    public static event Action<string> OnRewardedVideoClosedEvent;
    public static event Action<string, string> OnRewardedVideoFailedEvent;
    public static event Action<string> OnRewardedVideoLoadedEvent;
    public static event Action<string> OnRewardedVideoExpiredEvent;
    public static event Action<string, string> OnRewardedVideoFailedToPlayEvent;
    public static event Action<string, string, float> OnRewardedVideoReceivedRewardEvent;

    internal static void SdkInitialized(string id) { OnSdkInitializedEvent?.Invoke(id); }
    internal static void AdLoaded(string id, float height) { OnAdLoadedEvent?.Invoke(id, height); }
    internal static void InterstitialLoaded(string id) { OnInterstitialLoadedEvent?.Invoke(id); }
    internal static void RewardedVideoLoaded(string id) { OnRewardedVideoLoadedEvent?.Invoke(id); }
    internal static void RewardedVideoReceivedReward(string id, string label, float amount) { OnRewardedVideoReceivedRewardEvent?.Invoke(id, label, amount); }
    internal static void RewardedVideoClosed(string id) { OnRewardedVideoClosedEvent?.Invoke(id); }

    /// <summary>Drops every subscribed handler.</summary>
    internal static void ClearHandlers()
    {
        OnSdkInitializedEvent = null;
        OnAdLoadedEvent = null;
        OnInterstitialLoadedEvent = null;
        OnInterstitialFailedEvent = null;
        OnRewardedVideoClosedEvent = null;
        OnRewardedVideoFailedEvent = null;
        OnRewardedVideoLoadedEvent = null;
        OnRewardedVideoExpiredEvent = null;
        OnRewardedVideoFailedToPlayEvent = null;
        OnRewardedVideoReceivedRewardEvent = null;
    }
}

/// <summary>The SDK's Android entry points.</summary>
public static class MoPubAndroid
{
    /// <summary>Banner height reported with OnAdLoadedEvent.</summary>
    public const float BannerHeight = 50f;

    /// <summary>Every call, as "Method(arg, ...)", e.g. "ShowInterstitialAd(YOUR_PHONE_END_GAME_INTERSTITIAL_AD_UNIT_ID)".</summary>
    public static readonly List<string> Calls = new List<string>();

    private static MoPubBase.Consent.Status consentStatus = MoPubBase.Consent.Status.Unknown;

    /// <summary>Interstitial ad units loaded and not shown yet.</summary>
    private static readonly HashSet<string> loadedInterstitials = new HashSet<string>();

    /// <summary>True until consent is granted.</summary>
    public static bool ShouldShowConsentDialog
    {
        get { return consentStatus != MoPubBase.Consent.Status.Consented; }
    }

    /// <summary>Unknown until PartnerApi.GrantConsent, Consented after.</summary>
    public static MoPubBase.Consent.Status CurrentConsentStatus
    {
        get { return consentStatus; }
    }

    /// <summary>Consent back to Unknown, Calls and loaded interstitials emptied, MoPubManager handlers dropped.</summary>
    public static void Reset()
    {
        consentStatus = MoPubBase.Consent.Status.Unknown;
        Calls.Clear();
        loadedInterstitials.Clear();
        MoPubManager.ClearHandlers();
    }

    private static void Record(string method, params object[] args)
    {
        string call = method + "(" + string.Join(", ", args) + ")";
        Calls.Add(call);
        Debug.Log("[mopub] " + call);
    }

    public static void InitializeSdk(MoPubBase.SdkConfiguration config)
    {
        Record("InitializeSdk", config.AdUnitId);
        string id = config.AdUnitId;
        Engine.Later(() => MoPubManager.SdkInitialized(id));
    }

    public static void LoadBannerPluginsForAdUnits(string[] adUnitIds)
    {
        Record("LoadBannerPluginsForAdUnits", string.Join(", ", adUnitIds));
    }

    public static void LoadInterstitialPluginsForAdUnits(string[] adUnitIds)
    {
        Record("LoadInterstitialPluginsForAdUnits", string.Join(", ", adUnitIds));
    }

    public static void LoadRewardedVideoPluginsForAdUnits(string[] adUnitIds)
    {
        Record("LoadRewardedVideoPluginsForAdUnits", string.Join(", ", adUnitIds));
    }

    /// <summary>The banner loads on a later frame (OnAdLoadedEvent with BannerHeight).</summary>
    public static void CreateBanner(string adUnitId, MoPubBase.AdPosition position)
    {
        Record("CreateBanner", adUnitId, position);
        Engine.Later(() => MoPubManager.AdLoaded(adUnitId, BannerHeight));
    }

    public static void ShowBanner(string adUnitId, bool shouldShow)
    {
        Record("ShowBanner", adUnitId, shouldShow);
    }

    /// <summary>The interstitial loads on a later frame (OnInterstitialLoadedEvent).</summary>
    public static void RequestInterstitialAd(string adUnitId, string keywords = "", string userDataKeywords = "")
    {
        Record("RequestInterstitialAd", adUnitId);
        Engine.Later(() =>
        {
            loadedInterstitials.Add(adUnitId);
            MoPubManager.InterstitialLoaded(adUnitId);
        });
    }

    /// <summary>Shows a loaded interstitial once: it is used up until it is requested and loaded again.</summary>
    public static void ShowInterstitialAd(string adUnitId)
    {
        if (loadedInterstitials.Remove(adUnitId))
            Record("ShowInterstitialAd", adUnitId);
        else
            Record("ShowInterstitialAd", adUnitId + ": not loaded, nothing shown");
    }

    /// <summary>The video loads on a later frame (OnRewardedVideoLoadedEvent).</summary>
    public static void RequestRewardedVideo(string adUnitId)
    {
        Record("RequestRewardedVideo", adUnitId);
        Engine.Later(() => MoPubManager.RewardedVideoLoaded(adUnitId));
    }

    /// <summary>The video plays out on a later frame: reward ("hints", 3), then closed.</summary>
    public static void ShowRewardedVideo(string adUnitId)
    {
        Record("ShowRewardedVideo", adUnitId);
        Engine.Later(() =>
        {
            MoPubManager.RewardedVideoReceivedReward(adUnitId, "hints", 3f);
            MoPubManager.RewardedVideoClosed(adUnitId);
        });
    }

    public static class PartnerApi
    {
        public static void GrantConsent()
        {
            Record("GrantConsent");
            consentStatus = MoPubBase.Consent.Status.Consented;
        }
    }
}
