/*
 * Builds the main menu scene in code. Build makes the manager objects through BuildManagers, then
 * a canvas holding the top and bottom menus, the settings popup, the tutorial panel and two
 * full-canvas backgrounds. MenuManager, CorePauseMenu and TutorialManager share one object and are
 * wired into each other's fields. The settings popup and the pause menu get the same icon images
 * and sprites, so either toggle handler changes the same visuals. Both prefab builders keep their
 * result in a static field, so every later build of the scene reuses the first prefab.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The MainMenu scene, as its scene file would hold it: the persistent managers (which keep the first
/// copy across scenes), the menu canvas with its settings popup and tutorial panel.
/// </summary>
public static class MainMenuScene
{
    /// <summary>
    /// Static, so it outlives the scene: GdprPrefab fills it on its first call and hands the same
    /// object to each new Analytics afterwards.
    /// </summary>
    static GameObject gdprPrefab;
    /// <summary>
    /// Filled on the first GaPrefab call; it holds the component, not the object that Engine.Prefab
    /// returns.
    /// </summary>
    static GoogleAnalyticsV4 gaPrefab;

    /// <summary>
    /// Order matters: ShadowBG and LaunchBG are added to the canvas last, after the menus and both
    /// popups, so they are its last children.
    /// </summary>
    public static void Build()
    {
        // Managers first: Analytics may set the stored language before the menu reads it.
        SoundManager sound = BuildManagers();

        // The global:: prefix is needed because inside this class the bare name Build resolves to
        // the static method MainMenuScene.Build, not to the helper class.
        GameObject canvasGo = global::Build.Canvas("MainMenuCanvas");
        // The layout assumes a canvas 400 units wide and h high, centred at the origin, so y = h/2
        // is the top edge and -h/2 the bottom.
        float h = global::Build.CanvasHeight;
        var menuGo = new GameObject("MenuManager");
        menuGo.transform.SetParent(canvasGo.transform, false);
        MenuManager menu = menuGo.AddComponent<MenuManager>();
        // The pause menu's handlers serve the tutorial button and the settings icons, even though
        // this scene has no pause screen.
        CorePauseMenu pause = menuGo.AddComponent<CorePauseMenu>();
        TutorialManager tuto = menuGo.AddComponent<TutorialManager>();

        menu.canvas = canvasGo.GetComponent<Canvas>();
        // Chained assignment: both managers receive the same bounce value.
        menu.MoveWithBounce = tuto.MoveWithBounce = global::Build.MoveWithBounce;
        menu.LeaveWithBounce = tuto.LeaveWithBounce = global::Build.LeaveWithBounce;
        // A blank 64x64 texture; nothing here draws into it.
        menu.tex = new Texture2D(64, 64);
        menu.titanFont = global::Build.TitanFont;
        menu.notoFont = global::Build.NotoFont;
        menu.moltoFont = global::Build.MoltoFont;

        // Top menu, anchored at the top edge: the scripts place its children below it.
        GameObject top = global::Build.Obj(canvasGo, "TopMenu", 0, h / 2f, 400, 0);
        menu.TopMenu = top;
        menu.StarContainer = global::Build.Obj(top, "StarContainer", 0, -60, 300, 80);
        // The loop places the stars at x = (i - 2) * 90, which is -90, 0 and 90 for i = 1..3. Each
        // star is 80 wide, so 10 units separate neighbours.
        for (int i = 1; i <= 3; i++)
            global::Build.Image(global::Build.Obj(menu.StarContainer, "Star" + i, (i - 2) * 90, 0, 80, 80), "starImage" + i, 0, 0, 80, 80);
        menu.Title = global::Build.Obj(top, "Title", 0, -140, 500, 200);
        global::Build.Image(menu.Title, "titleBody", 0, 0, 500, 200);
        // Each button callback is a lambda that captures menu, so the handler runs on this scene's
        // MenuManager when the button is tapped.
        menu.Play = global::Build.Button(top, "Play", () => menu.GoToLevelMenu(), 0, -400, 260, 260).gameObject;
        global::Build.Image(menu.Play, "playBody", 0, 0, 260, 260);
        menu.settingsButton = global::Build.Button(top, "settingsButton", () => menu.OpenSettings(), 140, -600, 120, 120).gameObject;
        global::Build.Image(menu.settingsButton, "settingsImage", 0, 0, 120, 120);
        // The tutorial button opens tutorials through the pause menu, not through TutorialManager,
        // but its object is still given to both managers below.
        GameObject tutoButton = global::Build.Button(top, "tutoButton", () => pause.OpenTutorials(), -140, -600, 120, 120).gameObject;
        global::Build.Image(tutoButton, "tutoImage", 0, 0, 120, 120);
        menu.tutoButton = tuto.TutoButton = tutoButton;

        // The bottom menu is anchored at the canvas's bottom edge, and the banner sits at y 35
        // with height 70, so its lower edge falls exactly on that edge (35 - 70/2 = 0).
        GameObject bottom = global::Build.Obj(canvasGo, "BottomMenu", 0, -h / 2f, 400, 0);
        menu.BottomMenu = bottom;
        menu.AdBanner = global::Build.Image(bottom, "AdBanner", 0, 35, 400, 70);
        // The banner starts hidden.
        menu.AdBanner.SetActive(false);

        // The pause menu plays its clicks through the SoundManager that BuildManagers returned.
        pause.sm = sound;
        // BuildSettings needs the tutorial manager because the language button refreshes the
        // tutorial texts.
        BuildSettings(canvasGo, menu, pause, tuto);
        BuildTutorial(canvasGo, tuto);

        // ShadowBG is visible at start; LaunchBG stays hidden until something activates it.
        menu.ShadowBG = global::Build.Image(canvasGo, "ShadowBG", 0, 0, 400, h);
        menu.LaunchBG = global::Build.Image(canvasGo, "LaunchBG", 0, 0, 400, h);
        menu.LaunchBG.SetActive(false);
    }

    /// <summary>
    /// Builds the settings popup under one full-canvas container and returns with the container
    /// hidden.
    /// </summary>
    static void BuildSettings(GameObject canvasGo, MenuManager menu, CorePauseMenu pause, TutorialManager tuto)
    {
        // These four sprites are loaded once and shared with the pause menu below.
        Sprite music = global::Build.Sprite("music"), noMusic = global::Build.Sprite("nomusic");
        Sprite sound = global::Build.Sprite("sound"), noSound = global::Build.Sprite("nosound");

        // The container covers the whole canvas. settingsBG is a full-size button under the body,
        // so a tap outside the body closes the popup.
        GameObject container = global::Build.Obj(canvasGo, "settingsContainer", 0, 0, 400, global::Build.CanvasHeight);
        SettingsManager settings = container.AddComponent<SettingsManager>();
        menu.settingsContainer = container;
        menu.settingsBG = global::Build.Button(container, "settingsBG", () => menu.CloseSettings(), 0, 0, 400, global::Build.CanvasHeight).gameObject;
        GameObject body = menu.settingsBody = global::Build.Image(container, "settingsBody", 0, 30, 320, 420);

        // Rows stand 80 units apart in the body: music at 130, sound at 50, privacy at -30,
        // language at -110. Tapping the row toggles through SettingsManager.
        GameObject musicButton = menu.musicButton = global::Build.Button(body, "musicButton", () => settings.ToggleMusic(), 0, 130, 280, 70).gameObject;
        settings.musicText = global::Build.Text(musicButton, "musicText", -40, 0, 180, 30);
        // The icon toggles too, through the pause menu's handler (which also plays the click).
        Image musicImg = global::Build.Button(musicButton, "musicIcon", () => pause.ToggleMusic(), 100, 0, 60, 60).GetComponent<Image>();
        GameObject soundButton = menu.soundButton = global::Build.Button(body, "soundButton", () => settings.ToggleSound(), 0, 50, 280, 70).gameObject;
        settings.soundText = global::Build.Text(soundButton, "soundText", -40, 0, 180, 30);
        Image soundImg = global::Build.Button(soundButton, "soundIcon", () => pause.ToggleSound(), 100, 0, 60, 60).GetComponent<Image>();
        GameObject privacy = global::Build.Button(body, "Privacy", () => menu.OpenPrivacySettings(), 0, -30, 280, 70).gameObject;
        settings.privacyText = global::Build.Text(privacy, "privacyText", 0, 0, 240, 30);
        // As a scene's button may call several handlers: the language change also refreshes the
        // texts that only read the language when they start.
        global::Build.Button(body, "Language", () =>
        {
            menu.ChangeLanguage();
            // This runs after ChangeLanguage, so the reloaded setting texts read the new language.
            settings.LoadSettings();
            tuto.SetText();
            tuto.SetFontSize();
        }, 0, -110, 280, 70);
        // In the body's coordinates: the body is 320 by 420, so (130, 180) puts this button near
        // its top-right corner.
        global::Build.Button(body, "CloseSettings", () => menu.CloseSettings(), 130, 180, 60, 60);

        // Both managers get the same Image and Sprite references, so whichever toggle runs, it
        // swaps the sprite on the same icon.
        settings.musicImg = pause.musicImg = musicImg;
        settings.soundImg = pause.soundImg = soundImg;
        settings.musicSprite = pause.musicSprite = music;
        settings.noMusicSprite = pause.noMusicSprite = noMusic;
        settings.soundSprite = pause.soundSprite = sound;
        settings.noSoundSprite = pause.noSoundSprite = noSound;
        // Hidden until OpenSettings shows it.
        container.SetActive(false);
    }

    /// <summary>
    /// Builds the tutorial panel: body, three pages, arrows, a page counter and close controls, all
    /// hidden at start.
    /// </summary>
    static void BuildTutorial(GameObject canvasGo, TutorialManager tuto)
    {
        GameObject container = tuto.TutoContainer = global::Build.Obj(canvasGo, "TutoContainer", 0, 0, 400, global::Build.CanvasHeight);
        tuto.TutoBG = global::Build.Button(container, "TutoBG", () => tuto.CloseTutorial(), 0, 0, 400, global::Build.CanvasHeight).gameObject;
        // The body starts at x 500. With half its 560 width, its left edge is at 220, past the
        // canvas's right edge at 200.
        GameObject body = tuto.TutoBody = global::Build.Image(container, "TutoBody", 500, 30, 560, 760);
        GameObject titleBar = global::Build.Image(body, "TutoTitleBar", 0, 320, 480, 70);
        tuto.tutoTitleText = global::Build.Text(titleBar, "TutoTitleText", 0, 2, 400, 50);
        // The managers keep both the Text component and its GameObject.
        tuto.TutoTitleText = tuto.tutoTitleText.gameObject;
        GameObject instru = tuto.InstruBody = global::Build.Obj(body, "InstruBody", 0, 0, 520, 560);
        tuto.TutoImage = global::Build.Image(instru, "TutoImage", 0, 60, 400, 400);
        tuto.TutoFinger = global::Build.Image(instru, "TutoFinger", 60, 20, 80, 80);
        tuto.TutoFinger.SetActive(false);
        tuto.tutoText = global::Build.Text(instru, "TutoText", 0, -210, 480, 28);
        tuto.TutoText = tuto.tutoText.gameObject;
        // Three page sprites, matching the "3" written into TutoPages below.
        tuto.tutoSprite = new[] { global::Build.Sprite("tuto1"), global::Build.Sprite("tuto2"), global::Build.Sprite("tuto3") };

        tuto.LeftArrow = global::Build.Obj(body, "LeftArrow", -220, 60, 80, 80);
        global::Build.Button(tuto.LeftArrow, "PreviousTuto", () => tuto.PreviousTuto(), 0, 0, 80, 80);
        tuto.RightArrow = global::Build.Obj(body, "RightArrow", 220, 60, 80, 80);
        global::Build.Button(tuto.RightArrow, "NextTuto", () => tuto.NextTuto(), 0, 0, 80, 80);

        GameObject view = tuto.ViewBody = global::Build.Obj(body, "ViewBody", 0, -320, 120, 40);
        // The counter starts with fixed texts; this method does not link them to any
        // TutorialManager field.
        global::Build.Text(view, "TutoPage", -30, 0, 30, 24).text = "1";
        global::Build.Text(view, "TutoSlash", 0, 0, 30, 24).text = "/";
        global::Build.Text(view, "TutoPages", 30, 0, 30, 24).text = "3";
        // Both TutoClose and the background TutoBG call CloseTutorial.
        tuto.TutoClose = global::Build.Button(body, "TutoClose", () => tuto.CloseTutorial(), 250, 350, 60, 60).gameObject;
        container.SetActive(false);
    }

    /// <summary>The managers the first menu load keeps across scenes; later copies destroy themselves.</summary>
    static SoundManager BuildManagers()
    {
        GameObject musicGo = new GameObject("MusicManager");
        musicGo.AddComponent<AudioSource>();
        musicGo.AddComponent<MusicManager>().clips = new[]
        {
            global::Build.Clip("song1", 95f), global::Build.Clip("song2", 72f), global::Build.Clip("song3", 118f),
        };

        GameObject soundGo = new GameObject("SoundManager");
        AudioSource source = soundGo.AddComponent<AudioSource>();
        SoundManager sound = soundGo.AddComponent<SoundManager>();
        // The SoundManager receives its AudioSource explicitly through AS.
        sound.AS = source;
        sound.pop = global::Build.Clip("pop", 0.3f);
        sound.poop = global::Build.Clip("poop", 0.3f);
        sound.woosh = global::Build.Clip("woosh", 0.5f);
        sound.change = global::Build.Clip("change", 0.4f);
        sound.back = global::Build.Clip("back", 0.3f);
        sound.toggle = global::Build.Clip("toggle", 0.2f);
        sound.crown = global::Build.Clip("crown", 1.2f);
        sound.crownmenu = global::Build.Clip("crownmenu", 1f);
        sound.crownding = global::Build.Clip("crownding", 0.8f);
        sound.star = new[] { global::Build.Clip("star0", 0.5f), global::Build.Clip("star1", 0.5f), global::Build.Clip("star2", 0.5f) };

        new GameObject("AdManager").AddComponent<AdManager>();

        Analytics analytics = new GameObject("Analytics").AddComponent<Analytics>();
        // Both prefabs are built on the first call only and reused on later loads.
        analytics.GDPRcanvasPrefab = GdprPrefab();
        analytics.ga_Prefab = GaPrefab();

        new GameObject("HintManager").AddComponent<HintManager>();

        MainSettingsManager settings = new GameObject("MainSettingsManager").AddComponent<MainSettingsManager>();
        settings.json_block_base = global::Build.Data("json_block_base.json");
        settings.json_block_levels = new TextAsset[28];
        // The "00" format pads to two digits, so i = 0 loads json_block_levels_01.json and i = 27
        // loads json_block_levels_28.json.
        for (int i = 0; i < 28; i++)
            settings.json_block_levels[i] = global::Build.Data("json_block_levels_" + (i + 1).ToString("00") + ".json");
        // No second version of the first levels exists: the v2 set is the same first 14 files.
        settings.json_block_levels_v2 = new TextAsset[14];
        // Array.Copy copies the references, so each v2 entry is the same TextAsset object as the
        // matching entry in the first array.
        System.Array.Copy(settings.json_block_levels, settings.json_block_levels_v2, 14);
        // Build passes this to the pause menu.
        return sound;
    }

    /// <summary>The consent dialog: five texts, then the Eula, privacy and accept buttons, in reading order.</summary>
    static GameObject GdprPrefab()
    {
        // The dialog's buttons get null callbacks here.
        if (gdprPrefab != null)
            return gdprPrefab;
        GameObject root = global::Build.Canvas("GDPRCanvas");
        global::Build.Image(root, "GDPRShade", 0, 0, 400, global::Build.CanvasHeight);
        GameObject panel = global::Build.Image(root, "GDPRPanel", 0, 0, 340, 420);
        global::Build.Text(panel, "GDPRWelcome", 0, 160, 300, 30);
        global::Build.Text(panel, "GDPRMessage", 0, 60, 300, 18);
        global::Build.Text(global::Build.Button(panel, "Eula", null, 0, -40, 280, 50).gameObject, "EulaText", 0, 0, 260, 20);
        global::Build.Text(global::Build.Button(panel, "PrivacyPolicy", null, 0, -100, 280, 50).gameObject, "PrivacyPolicyText", 0, 0, 260, 20);
        global::Build.Text(global::Build.Button(panel, "Accept", null, 0, -170, 200, 60).gameObject, "AcceptText", 0, 0, 180, 26);
        // The assignment caches the prefab and returns it in one step.
        return gdprPrefab = Engine.Prefab(root);
    }

    static GoogleAnalyticsV4 GaPrefab()
    {
        if (gaPrefab != null)
            return gaPrefab;
        GameObject go = new GameObject("GoogleAnalytics");
        gaPrefab = go.AddComponent<GoogleAnalyticsV4>();
        Engine.Prefab(go);
        return gaPrefab;
    }
}
