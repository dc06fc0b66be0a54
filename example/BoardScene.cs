/*
 * Builds the whole Board scene in code. First it puts the three managers and the sound manager on
 * one canvas, links them to each other and gives them their sprites, clips and curves. Then it
 * adds the screen parts one after another under the canvas, hiding each popup straight after it is
 * made. The order of steps matters twice: a sprite must be set on the manager before any part that
 * copies it is built, and the creation order sets the draw order, since a later sibling draws over
 * an earlier one. At the end the puzzle is moved to the front of the canvas's children so that it
 * draws beneath everything else.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Board scene, as its scene file would hold it: the canvas "Board" with BoardManager,
/// CorePauseMenu, TutorialManager and BoardSoundManager, the bottom menu, the overlays and popups
/// (settings, win, first tutorial, hint video offer, rate us, unlock, debug, tutorial), the win
/// star prefabs, and the puzzle (BoardPuzzle.Add).
/// </summary>
public static class BoardScene
{
    /// <summary>
    /// Inside this class a bare Build means this method, so every call to the builder class has to
    /// be written as global::Build.
    /// </summary>
    public static void Build()
    {
        GameObject canvas = global::Build.Canvas("Board");
        BoardManager bm = canvas.AddComponent<BoardManager>();
        CorePauseMenu pause = canvas.AddComponent<CorePauseMenu>();
        TutorialManager tm = canvas.AddComponent<TutorialManager>();
        canvas.AddComponent<AudioSource>();
        BoardSoundManager sound = canvas.AddComponent<BoardSoundManager>();
        // Canvas height in units, for example 400 * 1920 / 1080 ≈ 711.1 on a 1080×1920 screen; the
        // full-screen overlays below use it so they always cover the screen.
        float h = global::Build.CanvasHeight;

        // The board and tutorial managers point at each other; both links are set here before
        // either is used.
        bm.tm = tm;
        tm.bm = bm;
        // The chained assignment gives both managers the same curve object, so a change to its
        // keys shows in both.
        bm.MoveWithBounce = tm.MoveWithBounce = global::Build.MoveWithBounce;
        bm.LeaveWithBounce = tm.LeaveWithBounce = global::Build.LeaveWithBounce;
        bm.StarWinSmash = global::Build.StarWinSmash;
        // These sprites are set first because later steps read them from bm: purpleButton and
        // bulb_locked for the hint button, starEmpty in BuildWin and starFull for the star prefab.
        bm.BG_menu = global::Build.Sprite("BG_menu");
        bm.BG_board = global::Build.Sprite("BG_board");
        bm.blueButton = global::Build.Sprite("blueButton");
        bm.purpleButton = global::Build.Sprite("purpleButton");
        bm.bulb_locked = global::Build.Sprite("bulb_locked");
        bm.bulb_unlocked = global::Build.Sprite("bulb_unlocked");
        bm.starFull = global::Build.Sprite("starFull");
        bm.starEmpty = global::Build.Sprite("starEmpty");
        pause.musicSprite = global::Build.Sprite("music");
        pause.noMusicSprite = global::Build.Sprite("noMusic");
        pause.soundSprite = global::Build.Sprite("sound");
        pause.noSoundSprite = global::Build.Sprite("noSound");
        // SoundManager.instance is read once, at build time, and kept in the field.
        pause.sm = SoundManager.instance;
        // Three tutorial pages, matching the "3" written as the page count in BuildTutorial.
        tm.tutoSprite = new[] { global::Build.Sprite("tuto1"), global::Build.Sprite("tuto2"), global::Build.Sprite("tuto3") };

        // The second argument is each placeholder clip's length in seconds.
        sound.sized = global::Build.Clip("sized", 0.2f);
        sound.placed = global::Build.Clip("placed", 0.2f);
        sound.displaced = global::Build.Clip("displaced", 0.2f);
        sound.hinted = global::Build.Clip("hinted", 0.5f);
        sound.reset = global::Build.Clip("reset", 0.4f);
        sound.win = global::Build.Clip("win", 1.5f);

        // top: level label, banner place
        bm.Level = global::Build.Obj(canvas, "Level", 0f, h / 2f - 30f, 175f, 60f);
        GameObject levelImage = global::Build.Image(bm.Level, "LevelImage", 0f, 0f, 175f, 50f);
        global::Build.Text(levelImage, "levelText", 0f, 0f, 160f, 26);
        // At y = -h/2 + 35 with height 70, the banner's lower edge sits exactly on the screen's
        // bottom edge.
        bm.AdBanner = global::Build.Image(canvas, "AdBanner", 0f, -h / 2f + 35f, 400f, 70f);
        bm.AdBanner.SetActive(false);

        // bottom menu: each button's child 0 is the image the scripts scale
        // (the scripts place BottomMenu from the screen's bottom edge: its parent stands there)
        GameObject bottom = global::Build.Obj(canvas, "BottomAnchor", 0f, -h / 2f, 400f, 0f);
        // The button centres x = -150, -50, 50 and 150, each 100 wide, fill the menu from -200 to
        // 200, the full 400-unit width.
        bm.BottomMenu = global::Build.Obj(bottom, "BottomMenu", 0f, 40f, 400f, 60f);
        bm.ButtonReset = BottomButton(bm.BottomMenu, "ButtonReset", "ResetImage", -150f, bm.Reset);
        // The hint button is built by hand because it needs a layered body; HintBody is its child
        // 0, the part that gets scaled.
        GameObject hintButton = global::Build.Button(bm.BottomMenu, "ButtonHint", bm.UseHint, -50f, 0f, 100f, 100f).gameObject;
        bm.ButtonHint = hintButton;
        GameObject hintBody = global::Build.Obj(hintButton, "HintBody", 0f, 0f, 100f, 100f);
        bm.hintImage = global::Build.Image(hintBody, "hintImage", 0f, 0f, 100f, 100f);
        bm.hintImage.GetComponent<Image>().sprite = bm.purpleButton;
        // At 110 units against the 100-unit button, the shine shows a 5-unit rim on each side; it
        // starts disabled.
        bm.hintBgShine = global::Build.Image(hintBody, "hintBgShine", 0f, 0f, 110f, 110f).GetComponent<Image>();
        bm.hintBgShine.enabled = false;
        bm.hintSlider = global::Build.Obj(hintBody, "hintSlider", 0f, -40f, 80f, 10f);
        bm.hintSlider.AddComponent<Slider>();
        bm.hintBulb = global::Build.Image(hintBody, "hintBulb", 0f, 5f, 60f, 60f);
        bm.hintBulb.GetComponent<Image>().sprite = bm.bulb_locked;
        // The shine covers the bulb's exact rect with the unlocked sprite; while it is disabled
        // the locked bulb underneath shows.
        bm.hintBulbShine = global::Build.Image(hintBody, "hintBulbShine", 0f, 5f, 60f, 60f).GetComponent<Image>();
        bm.hintBulbShine.sprite = bm.bulb_unlocked;
        bm.hintBulbShine.enabled = false;
        // Placed at (35, 35) in the 100×100 body, the counter sits in the top-right corner and
        // starts hidden.
        bm.hintCounter = global::Build.Text(hintBody, "hintCounter", 35f, 35f, 40f, 24).gameObject;
        bm.hintCounter.SetActive(false);
        bm.ButtonSettings = BottomButton(bm.BottomMenu, "ButtonSettings", "SettingsImage", 50f, bm.OpenSettings);
        bm.ButtonMenu = BottomButton(bm.BottomMenu, "ButtonMenu", "MenuImage", 150f, bm.QuitBoard);

        // black overlay: child 0 is the mask over the top of the board
        bm.BlackBG = global::Build.Obj(canvas, "BlackBG", 0f, 0f, 400f, h);
        // The mask is BlackBG's child 0 and holds blackImage; all three are full-screen, and the
        // whole overlay starts inactive.
        GameObject mask = global::Build.Image(bm.BlackBG, "BlackBGMask", 0f, 0f, 400f, h);
        bm.blackImage = global::Build.Image(mask, "blackImage", 0f, 0f, 400f, h);
        bm.BlackBG.SetActive(false);

        bm.comingSoonContainer = global::Build.Image(canvas, "comingSoonContainer", 0f, 40f, 300f, 120f);
        global::Build.Text(bm.comingSoonContainer, "comingSoonText", 0f, 0f, 280f, 30).text = "Coming soon";
        bm.comingSoonContainer.SetActive(false);

        // Settings, win, unlock, first tutorial, reward, rate us, debug and tutorial are created
        // in that order, so each later one draws over the earlier ones.
        BuildSettings(canvas, bm, pause, tm);
        BuildWin(canvas, bm);

        bm.UnlockContainer = global::Build.Image(canvas, "UnlockContainer", 0f, 100f, 300f, 90f);
        bm.unlockTitleText = global::Build.Text(bm.UnlockContainer, "unlockTitleText", 0f, 20f, 280f, 26);
        bm.unlockText = global::Build.Text(bm.UnlockContainer, "unlockText", 0f, -20f, 280f, 22);
        bm.UnlockContainer.SetActive(false);

        // first tutorial offer: child 1 skips, child 2 watches
        bm.tutoFirstContainer = global::Build.Obj(canvas, "tutoFirstContainer", 0f, 0f, 400f, h);
        bm.tutoFirstBG = global::Build.Image(bm.tutoFirstContainer, "tutoFirstBG", 0f, 0f, 400f, h);
        bm.tutoFirstBody = global::Build.Image(bm.tutoFirstContainer, "tutoFirstBody", 0f, 40f, 300f, 160f);
        bm.tutorialFirstTitleText = global::Build.Text(bm.tutoFirstBody, "tutorialFirstTitleText", 0f, 45f, 260f, 34);
        // The flag passed to CloseFirstTuto tells the two buttons apart: true for skip, false for
        // watch.
        bm.skipText = LabelledButton(bm.tutoFirstBody, "SkipButton", "skipText", -70f, -40f, () => bm.CloseFirstTuto(true));
        bm.watchText = LabelledButton(bm.tutoFirstBody, "WatchButton", "watchText", 70f, -40f, () => bm.CloseFirstTuto(false));
        bm.tutoFirstContainer.SetActive(false);

        // hint video offer: child 1 watches, child 2 closes
        bm.rewardContainer = global::Build.Obj(canvas, "rewardContainer", 0f, 0f, 400f, h);
        bm.rewardBG = global::Build.Button(bm.rewardContainer, "rewardBG", bm.CloseRewardScreen, 0f, 0f, 400f, h).gameObject;
        bm.rewardBody = global::Build.Image(bm.rewardContainer, "rewardBody", 0f, 50f, 300f, 160f);
        bm.rewardText = global::Build.Text(bm.rewardBody, "rewardText", 0f, 25f, 260f, 22);
        // The returned label is not kept; the watch button is reached only by its position.
        LabelledButton(bm.rewardBody, "RewardWatchButton", "rewardWatchIcon", 0f, -45f, bm.LaunchVideoReward);
        // At (135, 65) on a 300×160 body, the close button straddles the body's top-right corner.
        global::Build.Button(bm.rewardBody, "RewardCloseButton", bm.CloseRewardScreen, 135f, 65f, 36f, 36f);
        bm.rewardContainer.SetActive(false);

        BuildRateUs(canvas, bm);

        // debug helpers
        global::Build.Button(canvas, "OpenDebug", bm.OpenDebugContainer, -180f, h / 2f - 20f, 30f, 30f);
        bm.DebugContainer = global::Build.Image(canvas, "DebugContainer", 0f, 0f, 300f, 300f);
        for (int i = 0; i < 4; i++)
        {
            // A copy is taken because all lambdas would share the one loop variable i and would
            // each see 4 once the loop ends.
            int pos = i;
            // The buttons are stacked at y = 90, 40, -10 and -60 and open debug entries 0 to 3.
            global::Build.Button(bm.DebugContainer, "Debug " + i, () => bm.OpenFromDebug(pos), 0f, 90f - 50f * i, 200f, 40f);
        }
        bm.DebugContainer.SetActive(false);

        BuildTutorial(canvas, tm, bm);

        // the prefabs the win screen spawns
        GameObject star = global::Build.Image(null, "BigShinyStar", 0f, 0f, 80f, 80f);
        star.GetComponent<Image>().sprite = bm.starFull;
        // The Shine image is placed 130 above the star's centre and handed to ShinyStar by its
        // transform.
        star.AddComponent<ShinyStar>().shine = global::Build.Image(star, "Shine", 0f, 130f, 80f, 30f).transform;
        bm.bigShinyStar = Engine.Prefab(star);

        // Unlike the menu scenes, this scene keeps no static cache, so these prefabs are made
        // again on every build.
        GameObject particle = global::Build.Obj(null, "Particle", 0f, 0f, 1f, 1f);
        GameObject spark = global::Build.Image(particle, "ParticleBody", 0f, 0f, 1f, 1f);
        global::Build.Image(spark, "ParticleCore", 0f, 0f, 1f, 1f);
        Engine.Prefab(particle);
        GameObject emitter = global::Build.Obj(null, "StarParticles", 0f, 0f, 10f, 10f);
        ParticleUI burst = emitter.AddComponent<ParticleUI>();
        // The emitter is given the particle object itself, the same object that was passed to
        // Engine.Prefab just above.
        burst.particlePrefab = particle;
        burst.golden = new Color(1f, 0.82f, 0.25f);
        burst.white = Color.white;
        burst.fireworksColor = new[] { new Color(1f, 0.3f, 0.3f), new Color(0.3f, 0.8f, 1f), new Color(0.5f, 1f, 0.4f), new Color(1f, 0.82f, 0.25f) };
        bm.particlePrefab = Engine.Prefab(emitter);

        // the puzzle goes under the menus and popups
        int before = canvas.transform.childCount;
        BoardPuzzle.Add(canvas, bm, sound);
        for (int i = before; i < canvas.transform.childCount; i++)
            canvas.transform.GetChild(i).SetSiblingIndex(i - before);
    }

    /// <summary>A bottom menu button whose child 0 is the image the scripts scale.</summary>
    static GameObject BottomButton(GameObject menu, string name, string imageName, float x, UnityEngine.Events.UnityAction onClick)
    {
        // The button is 100×100 at (x, 0), and the image it gets as child 0 has the same size, so
        // scaling it covers the whole button.
        GameObject button = global::Build.Button(menu, name, onClick, x, 0f, 100f, 100f).gameObject;
        global::Build.Image(button, imageName, 0f, 0f, 100f, 100f);
        return button;
    }

    /// <summary>A button with a text label; returns the label.</summary>
    static Text LabelledButton(GameObject parent, string name, string textName, float x, float y, UnityEngine.Events.UnityAction onClick)
    {
        // The button is 120×44, and its label, 110 wide and 36 high (24 × 1.5), fits inside it.
        Button button = global::Build.Button(parent, name, onClick, x, y, 120f, 44f);
        return global::Build.Text(button.gameObject, textName, 0f, 0f, 110f, 24);
    }

    /// <summary>
    /// Fills both bm and the pause menu. The pause menu gets the Image components of the music,
    /// sound and tutorial buttons, and the tutorial manager gets the tutorial button.
    /// </summary>
    static void BuildSettings(GameObject canvas, BoardManager bm, CorePauseMenu pause, TutorialManager tm)
    {
        float h = global::Build.CanvasHeight;
        bm.settingsContainer = global::Build.Obj(canvas, "settingsContainer", 0f, 0f, 400f, h);
        // The full-screen background is itself a button, so a tap outside the body closes the
        // settings, just as the close button does.
        bm.settingsBG = global::Build.Button(bm.settingsContainer, "settingsBG", bm.CloseSettings, 0f, 0f, 400f, h).gameObject;
        bm.settingsBody = global::Build.Image(bm.settingsContainer, "settingsBody", 0f, 50f, 300f, 260f);
        bm.optionsTitleText = global::Build.Text(bm.settingsBody, "optionsTitleText", 0f, 100f, 260f, 34);
        // Each toggle button sits at x = -90, with its label to the right at x = 40. The rows are
        // 70 apart at y = 30, -40 and -110.
        bm.musicButton = global::Build.Button(bm.settingsBody, "musicButton", pause.ToggleMusic, -90f, 30f, 60f, 60f).gameObject;
        bm.musicText = global::Build.Text(bm.settingsBody, "musicText", 40f, 30f, 160f, 24);
        bm.soundButton = global::Build.Button(bm.settingsBody, "soundButton", pause.ToggleSound, -90f, -40f, 60f, 60f).gameObject;
        bm.soundText = global::Build.Text(bm.settingsBody, "soundText", 40f, -40f, 160f, 24);
        bm.tutorialButton = global::Build.Button(bm.settingsBody, "tutorialButton", pause.OpenTutorials, -90f, -110f, 60f, 60f).gameObject;
        bm.tutorialText = global::Build.Text(bm.settingsBody, "tutorialText", 40f, -110f, 160f, 24);
        global::Build.Button(bm.settingsBody, "settingsClose", bm.CloseSettings, 135f, 115f, 36f, 36f);
        // Build.Button puts an Image on the object through Build.Image, so GetComponent finds one
        // on each button.
        pause.musicImg = bm.musicButton.GetComponent<Image>();
        pause.soundImg = bm.soundButton.GetComponent<Image>();
        pause.notImg = bm.tutorialButton.GetComponent<Image>();
        tm.TutoButton = bm.tutorialButton;
        bm.settingsContainer.SetActive(false);
    }

    static void BuildWin(GameObject canvas, BoardManager bm)
    {
        float h = global::Build.CanvasHeight;
        bm.winContainer = global::Build.Obj(canvas, "winContainer", 0f, 0f, 400f, h);
        bm.winBG = global::Build.Image(bm.winContainer, "winBG", 0f, 0f, 400f, h);
        bm.winBody = global::Build.Image(bm.winContainer, "winBody", 0f, 30f, 340f, 380f);

        // child 0 the title, child 1 the sentences with the chart percent
        bm.winTextContainer = global::Build.Obj(bm.winBody, "winTextContainer", 0f, 40f, 320f, 120f);
        bm.winTitleText = global::Build.Text(bm.winTextContainer, "winTitleText", 0f, 120f, 300f, 36);
        GameObject sentences = global::Build.Obj(bm.winTextContainer, "winSentences", 0f, 0f, 320f, 80f);
        bm.winSentenceText1 = global::Build.Text(sentences, "winSentenceText1", 20f, -8f, 200f, 20);
        bm.winPercent = global::Build.Text(sentences, "winPercent", -100f, 28f, 90f, 28);
        bm.winSentenceText2 = global::Build.Text(sentences, "winSentenceText2", -20f, -30f, 240f, 20);
        bm.winCrown = global::Build.Image(bm.winBody, "winCrown", -85f, 57f, 50f, 50f);

        GameObject stars = global::Build.Obj(bm.winBody, "winStarsRow", 0f, 130f, 300f, 90f);
        // The stars sit at x = -90, 0 and 90, with the middle one raised 15. All three start
        // empty, so starEmpty has to be set before this runs.
        bm.winStars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            bm.winStars[i] = global::Build.Image(stars, "winStar " + (i + 1), -90f + 90f * i, i == 1 ? 15f : 0f, 80f, 80f);
            bm.winStars[i].GetComponent<Image>().sprite = bm.starEmpty;
        }

        // The chained assignment stores the container in bm and keeps a local for the children
        // below.
        GameObject timer = bm.TimerContainer = global::Build.Obj(bm.winBody, "TimerContainer", -80f, -50f, 140f, 40f);
        bm.TimeBody = global::Build.Obj(timer, "TimeBody", 0f, 0f, 140f, 40f);
        bm.minuteText = global::Build.Text(bm.TimeBody, "minuteText", -30f, 0f, 40f, 24);
        bm.pointsText = global::Build.Text(bm.TimeBody, "pointsText", 0f, 0f, 40f, 24);
        // The colon between the minute and second texts is fixed here and is the only text filled
        // at build time.
        bm.pointsText.text = ":";
        bm.secondText = global::Build.Text(bm.TimeBody, "secondText", 30f, 0f, 40f, 24);

        bm.MoveContainer = global::Build.Obj(bm.winBody, "MoveContainer", 80f, -60f, 140f, 80f);
        bm.moveTitleText = global::Build.Text(bm.MoveContainer, "moveTitleText", -35f, 15f, 70f, 18);
        bm.moveText = global::Build.Text(bm.MoveContainer, "moveText", -35f, -12f, 60f, 24);
        bm.hintTitleText = global::Build.Text(bm.MoveContainer, "hintTitleText", 35f, 15f, 70f, 18);
        bm.hintText = global::Build.Text(bm.MoveContainer, "hintText", 35f, -12f, 60f, 24);

        // The continue button is the last thing built in the win body, and the whole win container
        // starts hidden.
        bm.continueBtn = global::Build.Button(bm.winBody, "continueBtn", bm.ContinueBtn, 0f, -140f, 180f, 50f).gameObject;
        bm.continueText = global::Build.Text(bm.continueBtn, "continueText", 0f, 0f, 160f, 28);
        bm.winContainer.SetActive(false);
    }

    static void BuildRateUs(GameObject canvas, BoardManager bm)
    {
        float h = global::Build.CanvasHeight;
        bm.rateUsContainer = global::Build.Obj(canvas, "rateUsContainer", 0f, 0f, 400f, h);
        bm.rateUsBG = global::Build.Image(bm.rateUsContainer, "rateUsBG", 0f, 0f, 400f, h);
        bm.rateUsBody = global::Build.Image(bm.rateUsContainer, "rateUsBody", 0f, 30f, 320f, 260f);
        bm.rateUsTitleText = global::Build.Text(bm.rateUsBody, "rateUsTitleText", 0f, 100f, 260f, 32);
        bm.rateUsText = global::Build.Text(bm.rateUsBody, "rateUsText", 0f, 45f, 280f, 20);
        bm.rateUsStars = global::Build.Obj(bm.rateUsBody, "rateUsStars", 0f, -15f, 280f, 50f);
        // Five rating stars from x = -100 to 100, 50 apart; each passes its own index, 0 to 4, to
        // UpdateStarsRateUs.
        for (int i = 0; i < 5; i++)
        {
            // A copy for the same reason as pos in the debug loop: all lambdas would share the one
            // loop variable i.
            int stars = i;
            Button star = global::Build.Button(bm.rateUsStars, "RateStar " + (i + 1), () => bm.UpdateStarsRateUs(stars), -100f + 50f * i, 0f, 44f, 44f);
            star.GetComponent<Image>().sprite = bm.starEmpty;
        }
        bm.rateUsButton = global::Build.Button(bm.rateUsBody, "rateUsButton", bm.ClickOnRateUsBtn, 0f, -85f, 160f, 46f).gameObject;
        bm.rateUsButtonText = global::Build.Text(bm.rateUsButton, "rateUsButtonText", 0f, 0f, 140f, 26);
        // The rate button is created hidden inside a container that is itself hidden.
        bm.rateUsButton.SetActive(false);
        global::Build.Button(bm.rateUsBody, "rateUsClose", () => bm.CloseRateUsPopUp(), 145f, 115f, 36f, 36f);
        bm.rateUsContainer.SetActive(false);

        bm.afterRateContainer = global::Build.Obj(canvas, "afterRateContainer", 0f, 0f, 400f, h);
        // The full-screen background and the close button both call CloseAfterRateUsPopUp.
        bm.afterRateBG = global::Build.Button(bm.afterRateContainer, "afterRateBG", bm.CloseAfterRateUsPopUp, 0f, 0f, 400f, h).gameObject;
        bm.afterRateBody = global::Build.Image(bm.afterRateContainer, "afterRateBody", 0f, 40f, 300f, 160f);
        bm.rateUsThanksText = global::Build.Text(bm.afterRateBody, "rateUsThanksText", 0f, 20f, 260f, 22);
        global::Build.Button(bm.afterRateBody, "afterRateClose", bm.CloseAfterRateUsPopUp, 0f, -50f, 120f, 40f);
        bm.afterRateContainer.SetActive(false);
    }

    /// <summary>
    /// The tutorial's background is a full-screen button that closes it, just as TutoClose does.
    /// The title and text are stored both as GameObjects and as their Text components.
    /// </summary>
    static void BuildTutorial(GameObject canvas, TutorialManager tm, BoardManager bm)
    {
        float h = global::Build.CanvasHeight;
        tm.TutoContainer = global::Build.Obj(canvas, "TutoContainer", 0f, 0f, 400f, h);
        tm.TutoBG = global::Build.Button(tm.TutoContainer, "TutoBG", tm.CloseTutorial, 0f, 0f, 400f, h).gameObject;
        tm.TutoBody = global::Build.Image(tm.TutoContainer, "TutoBody", 0f, 30f, 340f, 440f);
        GameObject titleBar = global::Build.Image(tm.TutoBody, "TutoTitleBar", 0f, 190f, 300f, 50f);
        tm.TutoTitleText = global::Build.Text(titleBar, "TutoTitleText", 0f, 2f, 280f, 34).gameObject;
        tm.tutoTitleText = tm.TutoTitleText.GetComponent<Text>();
        tm.InstruBody = global::Build.Obj(tm.TutoBody, "InstruBody", 0f, 0f, 320f, 340f);
        tm.TutoImage = global::Build.Image(tm.InstruBody, "TutoImage", 0f, 40f, 280f, 220f);
        tm.TutoText = global::Build.Text(tm.InstruBody, "TutoText", 0f, -120f, 300f, 22).gameObject;
        tm.tutoText = tm.TutoText.GetComponent<Text>();
        tm.TutoFinger = global::Build.Image(tm.TutoBody, "TutoFinger", 40f, 20f, 50f, 50f);
        tm.TutoFinger.SetActive(false);
        tm.LeftArrow = global::Build.Button(tm.TutoBody, "LeftArrow", tm.PreviousTuto, -140f, -190f, 44f, 44f).gameObject;
        tm.RightArrow = global::Build.Button(tm.TutoBody, "RightArrow", tm.NextTuto, 140f, -190f, 44f, 44f).gameObject;
        // three texts: the step shown, "/", the number of steps
        tm.ViewBody = global::Build.Obj(tm.TutoBody, "ViewBody", 0f, -190f, 90f, 30f);
        global::Build.Text(tm.ViewBody, "TutoPage", -25f, 0f, 30f, 22).text = "1";
        global::Build.Text(tm.ViewBody, "TutoSlash", 0f, 0f, 20f, 22).text = "/";
        global::Build.Text(tm.ViewBody, "TutoPages", 25f, 0f, 30f, 22).text = "3";
        tm.TutoClose = global::Build.Button(tm.TutoBody, "TutoClose", tm.CloseTutorial, 150f, 200f, 36f, 36f).gameObject;
        tm.TutoContainer.SetActive(false);
    }
}
