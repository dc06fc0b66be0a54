/*
 * Checks behaviour that depends on an existing save: a session request to the tracking server on
 * every launch after the first, and a save whose only progress is on stage 15 opening a level from
 * the second page of stages.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>A returning player's save: a session each launch, and the legacy stage order on the second page.</summary>
public class ReturningPlayerTests
{
    [Fact]
    public void RegisteredPlayerStartsASessionEachLaunch()
    {
        Harness.Launch();
        Harness.Wait(1);
        string id = PlayerPrefs.GetString("audienceid");
        // Requests are matched on the player id followed by "&", so an id that is only a prefix of
        // another value is not counted.
        int Sessions() => Harness.Tracking.Requests.Count(r => r.Contains("/audience/newsession.php") && r.Contains("u=" + id + "&"));
        Assert.Equal(0, Sessions());

        Harness.Launch(keepSave: true);
        Harness.Wait(1);
        Assert.Equal(1, Sessions());
    }

    [Fact]
    public void LegacyOrderSaveOpensASecondPageStageLevel()
    {
        Harness.Fresh();
        PlayerPrefs.SetString("json_save", "{\"c\":0,\"l\":{\"b14\":3},\"s\":2000,\"se\":3,\"dse\":0}");
        PlayerPrefs.SetInt("gdprconsent", 1);
        Harness.Launch(keepSave: true);
        Harness.Wait(3);
        Harness.Tap("Play");
        Harness.Wait(3);
        Assert.Equal("block 6 to 7 levels", Harness.TextOf("Stage 5 Difficulty"));
        Harness.Tap("rightArrowImage");
        Harness.Wait(2);
        Harness.Tap("Stage 15");
        Harness.Wait(3);
        Harness.Tap("Level 4");
        Harness.Wait(3);
        Assert.Equal("Board", SceneManager.GetActiveScene().name);
        // Stage 15 is chart 14 and Level 4 is index 3, so the chosen level is 14 * 80 + 3 = 1123.
        Assert.Equal(14 * 80 + 3, StaticData._chosen_level);
        Assert.Equal("Level 04", Harness.TextOf("levelText"));
        Assert.NotNull(Program.Find("Block 1"));
    }
}
