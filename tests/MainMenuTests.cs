/*
 * Exercises the main menu from a clean launch: system language detection and fonts, the Play route
 * for new and returning saves, the settings panel, the music and sound toggles, the tutorial pages
 * and single copies of the persistent managers after a reload. Open launches with the save
 * deleted, waits for the menu, taps one button and returns the MenuManager object. Several tests
 * launch twice and write SaveManager.init_json_save between the launches, so the second start
 * reads a stored save rather than starting as a first launch.
 */
using System;
using System.Globalization;
using System.Linq;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu as a player uses it: launch, play, settings, toggles and the tutorial.</summary>
public class MainMenuTests
{
    static GameObject Open(string button, float seconds = 1f)
    {
        Harness.Launch();
        Harness.Wait(2);
        Assert.True(Harness.Tap(button));
        Harness.Wait(seconds);
        return Program.Find("MenuManager");
    }

    [Fact]
    public void LaunchSavesAndTakesTheSystemLanguage()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The current culture is switched along with the system language and restored after the
        // second launch, before any assertion can fail and skip the restore.
        CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
        Harness.Launch(language: SystemLanguage.Russian);
        Harness.Wait(5);
        // Storing the initial save between launches makes the second launch load an existing save
        // while the language is still Russian.
        PlayerPrefs.SetString("json_save", SaveManager.init_json_save);
        Harness.Launch(keepSave: true, language: SystemLanguage.Russian);
        Harness.Wait(5);
        CultureInfo.CurrentCulture = culture;
        Assert.True(File.Exists(Harness.SaveFile));
        Assert.True(PlayerPrefs.HasKey("first_version") && PlayerPrefs.HasKey("install_date"));
        Assert.Equal("Russian", PlayerPrefs.GetString("language"));
        // Russian selects the Molto style, so the tutorial title is expected in the Molto font.
        Assert.Equal(styleLanguageEnum.Molto, StaticLanguage.styleLanguage);
        Harness.Tap("tutoButton");
        Harness.Wait(1);
        Assert.Equal("РУКОВОДСТВО", Harness.TextOf("TutoTitleText"));
        Assert.Same(Build.MoltoFont, Program.Find("TutoTitleText").GetComponent<Text>().font);

        // An unknown system language falls back to English with the Titan font.
        Harness.Launch(language: SystemLanguage.Unknown);
        Harness.Wait(1);
        Assert.Equal("English", PlayerPrefs.GetString("language"));
        Assert.Same(Build.TitanFont, StaticLanguage.font);
    }

    [Fact]
    public void PlayStartsTheFirstLevelThenLaterTheLevelMenu()
    {
        // On a first launch Play goes straight to the first level: after 0.2 s the first tutorial
        // flag is set, and within another 0.5 s the board is active on chart 0, level 0.
        Open("Play", 0.2f);
        Assert.True(StaticData.showFirstTuto);
        // Engine.Run is called directly here, so these frames skip the harness check for script
        // errors.
        Engine.Run(0.5f);
        Assert.Equal("Board", SceneManager.GetActiveScene().name);
        Assert.Equal(0, StaticData.chartNumber);
        Assert.Equal(0, StaticData._chosen_level);

        // With a stored save, Play leads to the level menu instead.
        PlayerPrefs.SetString("json_save", SaveManager.init_json_save);
        Harness.Launch(keepSave: true);
        Harness.Wait(2);
        Harness.Tap("Play");
        Engine.Run(0.7f);
        Assert.Equal("LevelMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SettingsOpenLinkChangeLanguageAndClose()
    {
        Open("settingsButton");
        Assert.Equal("Music", Harness.TextOf("musicText"));
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // Privacy writes an open-url line to the console, so the test captures the output around
        // that single tap.
        Harness.Tap("Privacy");
        Console.SetOut(console);
        Assert.Contains("[open url] https://studio.example/privacy.php", output.ToString());
        // The Language button is expected to step from English to French, updating the labels and
        // the stored language at once.
        Harness.Tap("Language");
        Assert.Equal("Musique", Harness.TextOf("musicText"));
        Assert.Equal("French", PlayerPrefs.GetString("language"));
        Harness.Tap("CloseSettings");
        Harness.Wait(1);
        Assert.Null(Program.Find("settingsBody"));
        // The panel closes both from its close button and from a tap on its background.
        Harness.Tap("settingsButton");
        Harness.Wait(1);
        Harness.Tap("settingsBG");
        Harness.Wait(1);
        Assert.Null(Program.Find("settingsBody"));
    }

    [Fact]
    public void MusicAndSoundTogglesAreKept()
    {
        Open("settingsButton");
        // The buttons turn music and sound off and the icons turn them back on; each state is kept
        // as the presence or absence of the nomusic and nosound keys.
        Harness.Tap("musicButton");
        Harness.Tap("soundButton");
        Assert.True(PlayerPrefs.HasKey("nomusic") && PlayerPrefs.HasKey("nosound"));
        Assert.Equal("nomusic", Program.Find("musicIcon").GetComponent<Image>().sprite.name);
        Assert.Equal("nosound", Program.Find("soundIcon").GetComponent<Image>().sprite.name);
        Assert.False(MusicManager.instance.AS.isPlaying);
        Harness.Tap("musicIcon");
        Harness.Tap("soundIcon");
        // A short wait lets the music source start playing again.
        Harness.Wait(0.1f);
        Assert.False(PlayerPrefs.HasKey("nomusic") || PlayerPrefs.HasKey("nosound"));
        Assert.Equal("music", Program.Find("musicIcon").GetComponent<Image>().sprite.name);
        Assert.Equal("sound", Program.Find("soundIcon").GetComponent<Image>().sprite.name);
        Assert.True(MusicManager.instance.AS.isPlaying);
    }

    [Fact]
    public void TutorialPagesAndCloses()
    {
        Open("tutoButton");
        // Page 1 has no previous button and page 3 has no next button, so the tutorial has three
        // pages in all.
        Assert.Equal("1", Harness.TextOf("TutoPage"));
        Assert.Null(Program.Find("PreviousTuto"));
        Harness.Tap("NextTuto");
        Harness.Wait(1);
        Harness.Tap("NextTuto");
        Harness.Wait(1);
        Assert.Equal("3", Harness.TextOf("TutoPage"));
        Assert.Equal(StaticLanguage.tutorialSentence[2], Harness.TextOf("TutoText"));
        Assert.Null(Program.Find("NextTuto"));
        Harness.Tap("PreviousTuto");
        Harness.Wait(1);
        Assert.Equal("2", Harness.TextOf("TutoPage"));
        Harness.Tap("TutoClose");
        Harness.Wait(1);
        Assert.Null(Program.Find("TutoBody"));
        // Reopening the tutorial starts again at the first sentence rather than at the page left
        // open.
        Assert.True(Harness.Tap("tutoButton"));
        Harness.Wait(1);
        Assert.Equal(StaticLanguage.tutorialSentence[0], Harness.TextOf("TutoText"));
    }

    [Fact]
    public void ReloadKeepsOneOfEachManager()
    {
        Harness.Launch();
        Harness.Wait(2);
        // Reloading MainMenu must not duplicate the MusicManager or Analytics objects left from
        // the first load.
        SceneManager.LoadScene("MainMenu");
        Harness.Wait(2);
        Assert.Single(Engine.Live, go => go.name == "MusicManager");
        Assert.Single(Engine.Live, go => go.name == "Analytics");
    }
}
