/*
 * Tests SaveManager and StaticLanguage.SetFontSize directly, without loading a scene; the save
 * tests reset with Fresh so that Load starts from an empty save.
 */
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game's own rules that need no scene: the save and the font sizing.</summary>
public class RulesTests
{
    [Fact]
    public void NewSaveThenLevelSavedTwiceKeepsBestProgressAndStars()
    {
        Harness.Fresh();
        // Load returns true when it creates a new save and false when one already exists, as the
        // later call shows.
        Assert.True(SaveManager.Load());
        Assert.Equal(1, StaticData._session);
        Assert.True(PlayerPrefs.HasKey("first_version"));

        StaticData.chartNumber = 2;
        StaticData._chosen_level = 165;
        // Index 5 is saved with 2, 3 and then 1 stars, and index 3 with 1: progress becomes 6
        // (index 5 plus one), history keeps the best 3 for l5, and the star total is 3 + 1 = 4.
        SaveManager.SaveLevel(5, 2);
        SaveManager.SaveLevel(5, 3);
        SaveManager.SaveLevel(5, 1);
        SaveManager.SaveLevel(3, 1);

        JSONNode save = JSON.Parse(PlayerPrefs.GetString("json_save"));
        Assert.Equal(6, save["l"]["b2"].AsInt);
        Assert.Equal(4, save["s"].AsInt);
        Assert.Equal(3, JSON.Parse(PlayerPrefs.GetString("json_history"))["b2"]["l5"].AsInt);
        Assert.Equal(6, StaticData.chartProgress[2]);
        Assert.False(SaveManager.Load());
        Assert.Equal(4, StaticData._stars_total);
        Assert.Equal(6, StaticData.chartProgress[2]);
    }

    [Fact]
    public void LastLevelOfAStageKeepsTheSelection()
    {
        Harness.Fresh();
        SaveManager.Load();
        StaticData._chosen_level = 79;
        // Saving level 79, the last of a stage's 80, leaves the selection at 79; saving a lower
        // level afterwards moves the selection from 79 to 80.
        SaveManager.SaveLevel(79, 3);
        Assert.Equal(79, StaticData._chosen_level);
        SaveManager.SaveLevel(10, 3);
        Assert.Equal(80, StaticData._chosen_level);
    }

    [Fact]
    public void EscapedStringsSurviveASaveAndALoad()
    {
        Harness.Fresh();
        PlayerPrefs.SetString("json_save", "{\"c\":0,\"l\":{},\"s\":0,\"se\":0,\"dse\":0,\"n\":\"a\\\"b\\\\c\\/d\\n\\u00e9\"}");
        SaveManager.Load();
        // Saving rewrites json_save, and the "n" field's escaped quote, backslash, slash, newline
        // and unicode escape must come back out unchanged.
        SaveManager.SaveLevel(0, 1);
        PlayerPrefs.FilePath = Harness.SaveFile;
        Assert.Equal("a\"b\\c/d\n\u00e9", JSON.Parse(PlayerPrefs.GetString("json_save"))["n"].Value);
    }

    [Fact]
    public void FontSizeShrinksALongTextToItsLabel()
    {
        Text label = new GameObject("label").AddComponent<Text>();
        label.font = new Font("f");
        label.fontSize = 30;
        label.GetComponent<RectTransform>().sizeDelta = new Vector2(200f, 40f);
        string longText = "A rather long sentence that cannot fit";

        // SetFontSize returns a size that fits the text in the label's rect over that many lines:
        // a long line shrinks below 30, a short word keeps 30, two lines allow a larger size, and
        // wide Hangul glyphs shrink more than the same count of Latin letters.
        int oneLine = StaticLanguage.SetFontSize(longText, label, 1);
        Assert.InRange(oneLine, 1, 29);
        Assert.Equal(30, StaticLanguage.SetFontSize("Short", label, 1));
        Assert.True(StaticLanguage.SetFontSize(longText, label, 2) > oneLine);
        Assert.True(StaticLanguage.SetFontSize("가나다라마바사아자", label, 1) < StaticLanguage.SetFontSize("abcdefghi", label, 1));
        label.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
        // With a zero-sized rect, even a short word falls to size 1.
        Assert.Equal(1, StaticLanguage.SetFontSize("Short", label, 1));
    }
}
