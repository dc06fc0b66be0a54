/*
 * Checks player registration, the ad consent dialog and the end-game interstitial as the game sets
 * them up on launch. It reads the calls recorded by the SDK classes and the requests received by
 * the tracking server.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Analytics and ads as the start joins them, on the SDK and tracking server stand-ins.</summary>
public class ServicesTests
{
    /// <summary>
    /// The exact call string recorded for an end-game interstitial request; counting it shows how
    /// many requests were made.
    /// </summary>
    const string EndGame = "RequestInterstitialAd(YOUR_PHONE_END_GAME_INTERSTITIAL_AD_UNIT_ID)";

    [Fact]
    public void FirstLaunchRegistersThePlayer()
    {
        Harness.Launch();
        Harness.Wait(1);
        string id = PlayerPrefs.GetString("audienceid");
        Assert.NotEqual("", id);
        // The country code saved locally must match the one the tracking server recorded for this
        // id, and the analytics user id is set to the same id.
        Assert.Equal(Harness.Tracking.Countries[id], PlayerPrefs.GetString("audiencecc"));
        Assert.Equal(id, Firebase.Analytics.FirebaseAnalytics.UserId);
    }

    [Fact]
    public void AcceptedConsentIsGrantedWithoutTheDialogNextLaunch()
    {
        Harness.Launch();
        Harness.Wait(1);
        Assert.Equal(MoPubBase.Consent.Status.Unknown, MoPubAndroid.CurrentConsentStatus);
        // Accepting stores gdprconsent = 1 and grants consent; on the next launch the stored value
        // grants it without showing the dialog.
        Harness.Tap("Accept");
        Assert.Equal(1, PlayerPrefs.GetInt("gdprconsent"));
        Assert.Equal(MoPubBase.Consent.Status.Consented, MoPubAndroid.CurrentConsentStatus);
        Assert.Null(Program.Find("Accept"));

        Harness.Launch(keepSave: true);
        Harness.Wait(1);
        Assert.Null(Program.Find("Accept"));
        Assert.Equal(MoPubBase.Consent.Status.Consented, MoPubAndroid.CurrentConsentStatus);
    }

    [Fact]
    public void EndGameInterstitialWaitsFor40LevelsAndItsCapping()
    {
        Harness.Launch();
        Harness.Wait(1);
        // Below 40 completed levels no request is made; the six-second waits give each request
        // time to go out.
        StaticData._levels_total = 39;
        AdManager.instance.RequestEndGameInterstitial();
        Harness.Wait(6);
        Assert.DoesNotContain(EndGame, MoPubAndroid.Calls);

        StaticData._levels_total = 40;
        AdManager.instance.RequestEndGameInterstitial();
        Harness.Wait(6);
        AdManager.instance.ShowEndGameInterstitial();
        Assert.Contains("ShowInterstitialAd(YOUR_PHONE_END_GAME_INTERSTITIAL_AD_UNIT_ID)", MoPubAndroid.Calls);

        // Right after a shown ad, a new request is held back; after 120 more seconds the capping
        // has passed and a second request is made.
        AdManager.instance.RequestEndGameInterstitial();
        Harness.Wait(6);
        Assert.Equal(1, MoPubAndroid.Calls.Count(c => c == EndGame));
        Harness.Wait(120);
        AdManager.instance.RequestEndGameInterstitial();
        Harness.Wait(6);
        Assert.Equal(2, MoPubAndroid.Calls.Count(c => c == EndGame));
    }
}
