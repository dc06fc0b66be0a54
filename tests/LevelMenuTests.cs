/*
 * Checks the stage menu reached by Play with a save built in PlayerPrefs: titles and progress
 * text, the crown for a finished stage, star-priced locks, paging by arrows and drags, the exits
 * and the hidden debug console. Open resets state with Fresh before writing prefs, then launches
 * with keepSave so the values written here are the ones the game loads. It sets gdprconsent so
 * that the consent prompt does not appear. It returns the scene's LevelManager so tests can read
 * panelView, the index of the visible page.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The stage menu as a player sees it, reached by Play with a save that has progress.</summary>
public class LevelMenuTests
{
    /// <summary>A save with that many stars and stage progress ("b0":80 = stage 1 done), then Play.</summary>
    static LevelManager Open(int stars = 150, string progress = "\"b0\":80,\"b1\":10")
    {
        Harness.Fresh();
        PlayerPrefs.SetInt("gdprconsent", 1);
        PlayerPrefs.SetString("json_save", "{\"c\":0,\"l\":{" + progress + "},\"s\":" + stars + ",\"se\":3,\"dse\":0}");
        PlayerPrefs.SetString("json_history", "{}");
        PlayerPrefs.SetString("language", "English");
        PlayerPrefs.SetString("new", "0");
        Harness.Launch(keepSave: true);
        Harness.Wait(3);
        Harness.Tap("Play");
        Harness.Wait(3);
        return Program.Find("LevelManager").GetComponent<LevelManager>();
    }

    static bool IsOpen(string stage)
    {
        // A stage counts as open when its button component is enabled; a locked stage keeps its
        // object on screen but has its button disabled.
        return Finger.ButtonOf(Program.Find(stage)).enabled;
    }

    static string LockOf(string stage)
    {
        // The lock's price is read from the last Text under the stage, found by order rather than
        // by name.
        return Program.Find(stage).GetComponentsInChildren<Text>().Last().text;
    }

    [Fact]
    public void StagesShowProgressCrownAndLocks()
    {
        Open();
        Assert.Equal("Beginner", Harness.TextOf("Stage 2 Title"));
        Assert.Equal("10/80", Harness.TextOf("Stage 2 Progress"));
        // Stage 1 is at 80 of 80, so it shows the crown instead of a progress line.
        Assert.Null(Program.Find("Stage 1 Progress"));
        Assert.NotNull(Program.Find("Crown"));
        Assert.Equal("150", Harness.TextOf("starCount"));
        Assert.False(IsOpen("Stage 15"));
        // With 150 stars, stage 15 stays locked and shows its 1200-star price.
        Assert.Equal("1200", LockOf("Stage 15"));
    }

    [Fact]
    public void PremiumStageOpensAtItsStarThreshold()
    {
        // 1320 stars clears stage 15's 1200 and also opens stage 16, but stays under stage 17's
        // 1440.
        Open(stars: 1320);
        Assert.True(IsOpen("Stage 15"));
        Assert.True(IsOpen("Stage 16"));
        Assert.False(IsOpen("Stage 17"));
        Assert.Equal("1440", LockOf("Stage 17"));
    }

    [Fact]
    public void ArrowAndSwipeChangePage()
    {
        LevelManager lm = Open();
        // A 150-unit drag right on the first page has no page before it, so the controller stays
        // at 200 and that stage's vertical scroll stays enabled.
        Harness.Drag("Stage 1", 150, 0);
        Harness.Wait(1);
        Assert.Equal(200f, Program.Find("PanelController").transform.anchoredPosition.x);
        Assert.True(Program.Find("ScrollVertical 1").GetComponent<ScrollRect>().enabled);
        Harness.Tap("rightArrowImage");
        Harness.Wait(1);
        Assert.Equal(1, lm.panelView);
        Assert.Equal(-200f, Program.Find("PanelController").transform.anchoredPosition.x);
        Harness.Drag("Stage 16", 200, 0);
        Harness.Wait(1);
        Assert.Equal(0, lm.panelView);
        Assert.Equal(200f, Program.Find("PanelController").transform.anchoredPosition.x);
        // Console output is captured to count the sound log line and is restored before asserting,
        // so a failure does not leave it redirected.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Harness.Drag("Stage 3", -200, 0);
        Harness.Wait(1);
        Console.SetOut(console);
        Assert.Equal(1, lm.panelView);
        // The page-changing drag must log the change sound exactly once.
        Assert.Single(output.ToString().Split('\n'), line => line == "[sound] change");
    }

    [Fact]
    public void TappingAStageOpensItsChart()
    {
        Open();
        Assert.True(Harness.Tap("Stage 2"));
        Harness.Wait(2);
        Assert.Equal("ChartMenu", SceneManager.GetActiveScene().name);
        // Stage 2 maps to zero-based chart number 1.
        Assert.Equal(1, StaticData.chartNumber);
    }

    [Fact]
    public void GoBackReturnsToMainMenu()
    {
        Open();
        Harness.Tap("GoBack");
        Harness.Wait(2);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.NotNull(Program.Find("Play"));
    }

    [Fact]
    public void CompletedStageGetsItsCrown()
    {
        Open();
        // Setting previousScene, chartNumber and showCrownReward mimics a return from the board
        // after finishing stage 1, so reloading the scene plays the crown reward.
        StaticData.previousScene = "Board";
        StaticData.chartNumber = 0;
        StaticData.showCrownReward = true;
        SceneManager.LoadScene("LevelMenu");
        Harness.Wait(0.5f);
        GameObject crown = Program.Find("Crown");
        // Half a second in, the crown is still at double scale; three seconds later it is back to
        // scale 1, the flag is cleared and its parent sits at (5, 2).
        Assert.Equal(2f, crown.transform.localScale.x);
        Harness.Wait(3);
        Assert.False(StaticData.showCrownReward);
        Assert.Equal(1f, crown.transform.localScale.x);
        Assert.Equal(new Vector2(5, 2), crown.transform.parent.GetComponent<RectTransform>().anchoredPosition);
    }

    [Fact]
    public void DebugConsoleOpensOnTenthTapAndSavesStars()
    {
        Open();
        // Nine taps on the star icon are not enough; the tenth opens the debug console.
        for (int i = 0; i < 9; i++)
            Harness.Tap("Star");
        Assert.Null(Program.Find("debugConsole"));
        Harness.Tap("Star");
        Assert.Equal("150", Harness.TextOf("debugCount"));
        Harness.Tap("AddStar");
        // One AddStar tap raises 150 to 200, and saving writes the new total into the "s" field of
        // json_save.
        Assert.Equal("200", Harness.TextOf("debugCount"));
        Harness.Tap("SaveDebugChanges");
        Assert.Equal(200, SimpleJSON.JSON.Parse(PlayerPrefs.GetString("json_save"))["s"].AsInt);
        Harness.Tap("CloseDebugConsole");
        Harness.Wait(2);
        Assert.Equal("200", Harness.TextOf("starCount"));
    }
}
