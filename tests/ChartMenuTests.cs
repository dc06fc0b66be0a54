/*
 * Drives stage 1's chart menu from a prepared save through the real scene flow, then checks the
 * level tiles, paging and the two exits. OpenStageOne writes the save file itself and launches
 * with keepSave so the harness leaves that file in place. It then taps through MainMenu and
 * LevelMenu, and each test calls it first because every launch resets the game's static state. The
 * helpers read state straight from the scene: the star or lock children under a level tile, the
 * tile's sprite name and the horizontal position of the page strip.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The chart menu: one stage's 80 levels on 4 pages, with progress, stars and locks.</summary>
public class ChartMenuTests
{
    /// <summary>MainMenu -> Play -> LevelMenu -> Stage 1, with 12 levels done; saved stars 3, 2, 1 for levels 1-3 (others count 3).</summary>
    static void OpenStageOne()
    {
        // The save is written as the whole preference file, so each PlayerPrefs value sits as an
        // escaped JSON string inside the outer object.
        File.WriteAllText(Harness.SaveFile, "{\"json_save\":\"{\\\"c\\\":0,\\\"l\\\":{\\\"b0\\\":12},\\\"s\\\":30,\\\"se\\\":3,\\\"dse\\\":0}\","
            + "\"json_history\":\"{\\\"b0\\\":{\\\"l0\\\":3,\\\"l1\\\":2,\\\"l2\\\":1}}\",\"language\":\"English\",\"new\":\"0\"}");
        Harness.Launch(keepSave: true);
        Harness.Wait(3f);
        Assert.True(Harness.Tap("Play"));
        Harness.Wait(3f);
        Assert.True(Harness.Tap("Stage 1"));
        Harness.Wait(2f);
    }

    /// <summary>
    /// Counts direct children with exactly that name; stars and locks are instantiated prefabs,
    /// hence the "(Clone)" suffix the callers pass.
    /// </summary>
    static int Count(string level, string child)
    {
        return Enumerable.Range(0, Program.Find(level).transform.childCount)
            .Count(i => Program.Find(level).transform.GetChild(i).name == child);
    }

    static string Sprite(int level)
    {
        return Program.Find("Level " + level).transform.GetChild(0).GetComponent<Image>().sprite.name;
    }

    static float StripX()
    {
        return Program.Find("PanelParent").transform.anchoredPosition.x;
    }

    [Fact]
    public void ShowsProgressChangesPagesAndOpensALevel()
    {
        OpenStageOne();
        Assert.Equal(StaticLanguage.stageName[0], Harness.TextOf("Title"));
        Assert.Equal(12, StaticData.chartProgress[0]);

        // Done levels with their saved stars (3 when none is saved), the current level, locked ones.
        Assert.Equal(new[] { 3, 2, 1, 3 }, new[] { 1, 2, 3, 12 }.Select(n => Count("Level " + n, "LevelStar(Clone)")));
        Assert.Equal("level_done", Sprite(12));
        Assert.Equal("level_todo", Sprite(13));
        Assert.Equal("13", Harness.TextOf("LevelText 13"));
        Assert.Equal(0, Count("Level 13", "LevelStar(Clone)"));
        Assert.Equal("level_locked_1", Sprite(14));
        Assert.Equal(1, Count("Level 14", "LevelLock(Clone)"));
        Assert.Null(Program.Find("LevelText 14"));
        // Locked tiles such as 14 and 80 ignore taps, so Tap returns false instead of the test
        // failing on a missing object.
        Assert.False(Harness.Tap("Level 14"));
        Assert.False(Harness.Tap("Level 80"));

        // Pages: arrow right, a flick left, a flick back, arrow left.
        Assert.Equal(600f, StripX());
        // Each page moves the strip by 400: page 1 sits at 600, page 2 at 200 and page 3 at -200.
        Assert.True(Harness.Tap("rightArrowImage"));
        Harness.Wait(1f);
        Assert.Equal(200f, StripX());
        Assert.Equal("circle_white_light", Program.Find("Point 2").GetComponent<Image>().sprite.name);
        // A 200-unit drag left on page 2 is enough to snap one page on; the eased movement is
        // compared to two decimal places.
        Harness.Drag("PanelController", -200f, 0f);
        Harness.Wait(1f);
        Assert.Equal(-200f, StripX(), 2);
        Harness.Drag("PanelController", 200f, 0f);
        Harness.Wait(1f);
        Assert.Equal(200f, StripX(), 2);
        Assert.True(Harness.Tap("leftArrowImage"));
        Harness.Wait(1f);
        Assert.Equal(600f, StripX(), 2);
        Assert.Equal("circle_white_light", Program.Find("Point 1").GetComponent<Image>().sprite.name);

        // Level 12 (a done level) opens the board on index 11.
        Assert.True(Harness.Tap("Level 12"));
        Harness.Wait(1.5f);
        // The tile for level 12 maps to zero-based index 11, and newLevel stays false because that
        // level is already done.
        Assert.Equal(11, StaticData._chosen_level);
        Assert.False(StaticData.newLevel);
        Assert.Equal("Board", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void GoBackReturnsToTheLevelMenu()
    {
        OpenStageOne();
        Assert.True(Harness.Tap("GoBack"));
        Harness.Wait(1.5f);
        Assert.Equal("LevelMenu", SceneManager.GetActiveScene().name);
    }
}
