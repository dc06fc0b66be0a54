/*
 * Drives the Board scene through Harness as a player would: OpenBoard launches, taps Play and
 * returns the scene's BoardManager, and each test then taps named objects, waits, and checks which
 * popups exist, their texts and sprites, and the values left in StaticData, PlayerPrefs and the
 * MoPubAndroid call log. Shown counts a popup as open while an object of that name can be found.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The Board scene around the puzzle: popups, settings, hints, rating, debug, quitting.</summary>
public class BoardSceneTests
{
    /// <summary>A first launch, Play: the Board with its first tutorial popup.</summary>
    static BoardManager OpenBoard()
    {
        Harness.Launch();
        Harness.Wait(3f);
        Harness.Tap("Play");
        Harness.Wait(3f);
        Assert.Equal("Board", SceneManager.GetActiveScene().name);
        return Program.Find("Board").GetComponent<BoardManager>();
    }

    static bool Shown(string name)
    {
        return Program.Find(name) != null;
    }

    [Fact]
    public void FirstTutorialSkipCloses()
    {
        OpenBoard();
        Assert.Equal("SKIP", Harness.TextOf("skipText"));
        // While the first tutorial is up, the settings button must not open settings.
        Harness.Tap("ButtonSettings");
        Assert.False(Shown("settingsContainer"));
        Harness.Tap("SkipButton");
        Harness.Wait(1f);
        Assert.False(Shown("tutoFirstContainer"));
        Assert.False(StaticData.showFirstTuto);
    }

    [Fact]
    public void FirstTutorialWatchOpensTheTutorial()
    {
        OpenBoard();
        Harness.Tap("WatchButton");
        Harness.Wait(1f);
        Assert.False(Shown("tutoFirstContainer"));
        // The tutorial starts on page 1; the right arrow moves to page 2, whose text must be the
        // second tutorial sentence.
        Assert.Equal("1", Harness.TextOf("TutoPage"));
        Harness.Tap("RightArrow");
        Harness.Wait(1f);
        Assert.Equal("2", Harness.TextOf("TutoPage"));
        Assert.Equal(StaticLanguage.tutorialSentence[1], Harness.TextOf("TutoText"));
        Harness.Tap("TutoClose");
        Harness.Wait(1f);
        Assert.False(Shown("TutoContainer"));
        // With the tutorial closed, the settings button now opens settings.
        Harness.Tap("ButtonSettings");
        Assert.True(Shown("settingsContainer"));
    }

    [Fact]
    public void DebugContainerOpensPopUps()
    {
        OpenBoard();
        Harness.Tap("SkipButton");
        Harness.Wait(1f);
        // Debug buttons are named by index: Debug 2 opens the unlock popup and Debug 0 the reward
        // popup.
        Harness.Tap("OpenDebug");
        Harness.Tap("Debug 2");
        Assert.True(Shown("UnlockContainer"));
        Harness.Tap("Debug 0");
        Harness.Wait(1f);
        Assert.True(Shown("rewardText"));
        Harness.Tap("RewardCloseButton");
        Harness.Wait(1f);
        Assert.False(Shown("rewardContainer"));
    }

    [Fact]
    public void SettingsOpenToggleAndClose()
    {
        OpenBoard();
        Harness.Tap("SkipButton");
        Harness.Wait(1f);
        Harness.Tap("ButtonSettings");
        Harness.Wait(1f);
        Assert.Equal("OPTIONS", Harness.TextOf("optionsTitleText"));
        // Each toggle flips its StaticData flag at once, with no wait, and the music button's
        // sprite becomes noMusic.
        Harness.Tap("musicButton");
        Assert.False(StaticData.hasMusic);
        Assert.Equal("noMusic", Program.Find("musicButton").GetComponent<Image>().sprite.name);
        Harness.Tap("soundButton");
        Assert.False(StaticData.hasSound);
        Harness.Tap("settingsBG");
        Harness.Wait(1f);
        Assert.False(Shown("settingsContainer"));
        Harness.Tap("ButtonSettings");
        Assert.True(Shown("settingsContainer"));
    }

    [Fact]
    public void QuitGoesToTheChartMenu()
    {
        OpenBoard();
        Harness.Tap("SkipButton");
        Harness.Wait(1f);
        Harness.Tap("ButtonMenu");
        // Waits 1.5 seconds, longer than the popups' 1, before the scene change is checked.
        Harness.Wait(1.5f);
        Assert.Equal("ChartMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LockedHintOffersTheVideoWhichUnlocksThreeHints()
    {
        OpenBoard();
        Harness.Tap("SkipButton");
        Harness.Wait(1f);
        // Hints start locked, so the hint button opens the reward popup offering the video for 3
        // hints.
        Harness.Tap("ButtonHint");
        Harness.Wait(1f);
        Assert.Contains("3 hints", Harness.TextOf("rewardText"));
        Harness.Tap("RewardWatchButton");
        Harness.Wait(1f);
        // MoPubAndroid.Calls must list the rewarded-video call with this ad unit id; afterwards
        // the hint is unlocked with 3 uses and the counter shows 3.
        Assert.Contains("ShowRewardedVideo(YOUR_PHONE_REWARDED_AD_UNIT_ID)", MoPubAndroid.Calls);
        Assert.False(Shown("rewardContainer"));
        Assert.True(StaticData.hintUnlocked);
        Assert.Equal(3, HintManager.instance.hintLeft);
        Assert.Equal("3", Harness.TextOf("hintCounter"));
    }

    [Fact]
    public void RateUsPopUpSendsGoodRatingsToTheStore()
    {
        OpenBoard();
        Harness.Tap("SkipButton");
        Harness.Wait(1f);
        Harness.Tap("OpenDebug");
        Harness.Tap("Debug 3");
        Harness.Wait(1f);
        // The rate button stays hidden until a star is chosen.
        Assert.False(Shown("rateUsButton"));
        Harness.Tap("RateStar 4");
        // Star 4 turns full and star 5 stays empty.
        Assert.Equal("starFull", Program.Find("RateStar 4").GetComponent<Image>().sprite.name);
        Assert.Equal("starEmpty", Program.Find("RateStar 5").GetComponent<Image>().sprite.name);
        Harness.Tap("rateUsButton");
        Harness.Wait(1.5f);
        // Four stars are saved under RateUs as 3, and the rating popup gives way to the thanks
        // popup.
        Assert.Equal(3, PlayerPrefs.GetInt("RateUs"));
        Assert.False(Shown("rateUsContainer"));
        Assert.Contains("Thank", Harness.TextOf("rateUsThanksText"));
        Harness.Tap("afterRateBG");
        Harness.Wait(1f);
        Assert.False(Shown("afterRateContainer"));
        Harness.Tap("ButtonSettings");
        Assert.True(Shown("settingsContainer"));
    }

    [Fact]
    public void WinShowsStarsThenContinueLoadsTheNextLevel()
    {
        BoardManager bm = OpenBoard();
        Harness.Tap("SkipButton");
        Harness.Wait(1f);
        // Calls Win directly instead of solving the board; the test expects three winStar objects,
        // each with a ShinyStar below it.
        bm.Win(0, 3, 3);
        Harness.Wait(3f);
        for (int i = 1; i <= 3; i++)
            Assert.NotNull(Program.Find("winStar " + i).GetComponentInChildren<ShinyStar>());
        Assert.Equal("Level completed!", Harness.TextOf("winTitleText"));
        Harness.Tap("continueBtn");
        Harness.Wait(2f);
        // Continue loads the next level, whose label reads Level 02.
        Assert.Equal("Level 02", Harness.TextOf("levelText"));
    }
}
