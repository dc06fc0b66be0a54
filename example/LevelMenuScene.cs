using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The LevelMenu scene, as its scene file would hold it: 28 stages on two pages of 14, each page a
/// vertical scroll inside one horizontal scroll, the top menu (star count, page titles), the bottom
/// menu (back, arrows, page dots), the crown and lock overlay and the hidden debug console, run by
/// LevelManager.
/// </summary>
public static class LevelMenuScene
{
    static GameObject addOnPrefab;
    static GameObject particlePrefab;
    static GameObject emitterPrefab;

    public static void Build()
    {
        float h = global::Build.CanvasHeight;
        GameObject canvas = global::Build.Canvas("Canvas");
        GameObject root = global::Build.Obj(null, "LevelManager");
        LevelManager lm = root.AddComponent<LevelManager>();
        lm.canvas = canvas.GetComponent<Canvas>();
        lm.panelLight = global::Build.Sprite("panel_light");
        lm.panelClassic = global::Build.Sprite("panel_classic");
        lm.valid = global::Build.Sprite("valid");
        lm.unvalid = global::Build.Sprite("unvalid");
        lm.circle_white = global::Build.Sprite("circle_white");
        lm.circle_white_light = global::Build.Sprite("circle_white_light");
        lm.titanFont = global::Build.TitanFont;
        lm.notoFont = global::Build.NotoFont;
        lm.moltoFont = global::Build.MoltoFont;

        lm.ShadowBG = global::Build.Image(canvas, "ShadowBG", 0f, 0f, 400f, h);
        lm.ShadowBG.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0.5f);

        // The scroll hangs from the top edge (the script places it at y = -TopMenu height). The
        // horizontal content PanelController rests at x = 200 - 400 * page; page p sits at -200 + 400p.
        GameObject top = global::Build.Obj(canvas, "TopEdge", 0f, h / 2f, 400f, 0f);
        lm.ScrollHorizontal = global::Build.Obj(top, "ScrollHorizontal", 0f, -80f, 400f, h - 180f);
        ScrollRect hScroll = lm.ScrollHorizontal.AddComponent<ScrollRect>();
        hScroll.horizontal = true;
        hScroll.vertical = false;
        ScrollHorizontalManager shm = lm.ScrollHorizontal.AddComponent<ScrollHorizontalManager>();
        lm.PanelController = global::Build.Obj(lm.ScrollHorizontal, "PanelController", 200f, 0f, 800f, h - 180f);
        hScroll.content = lm.PanelController.transform;

        shm.ScrollVertical = new ScrollRect[2];
        for (int p = 0; p < 2; p++)
        {
            GameObject vertical = global::Build.Obj(lm.PanelController, "ScrollVertical " + (p + 1), -200f + 400f * p, 0f, 400f, h - 180f);
            ScrollRect vScroll = vertical.AddComponent<ScrollRect>();
            vScroll.horizontal = false;
            vScroll.vertical = true;
            vertical.AddComponent<ScrollVerticalManager>().ScrollHorizontal = hScroll;
            lm.ScrollVertical[p] = vertical;
            shm.ScrollVertical[p] = vScroll;

            // 14 stages a page, one a row 80 apart, first row at the top; the list and its page hang
            // from their top edges.
            lm.PanelParent[p] = global::Build.Obj(vertical, "PanelParent " + (p + 1), 0f, 0f, 400f, 14 * 80f + 40f);
            vScroll.content = lm.PanelParent[p].transform;
            vertical.transform.pivot = lm.PanelParent[p].transform.pivot = new Vector2(0.5f, 1f);
            for (int k = 0; k < 14; k++)
                Stage(lm, lm.PanelParent[p], p * 14 + k, -45f - 80f * k);
        }

        // Top menu: child 0 its background; the star count (tapped 10 times for the debug console) and
        // the page titles, which follow the horizontal content.
        lm.TopMenu = global::Build.Obj(top, "TopMenu", 0f, 0f, 0f, 80f);
        global::Build.Image(lm.TopMenu, "TopMenuBG", 0f, -40f, 410f, 100f);
        lm.TitleController = global::Build.Obj(lm.TopMenu, "TitleController", 200f, 10f, 800f, 60f);
        for (int p = 0; p < 2; p++)
            lm.Title[p] = global::Build.Text(lm.TitleController, "Title " + (p + 1), -200f + 400f * p, -50f, 260f, 36).gameObject;
        shm.Title = lm.TitleController;
        lm.Star = global::Build.Obj(lm.TopMenu, "Star", 150f, -40f, 90f, 50f);
        lm.Star.AddComponent<Button>().onClick.AddListener(lm.OpenDebugConsole);
        global::Build.Image(lm.Star, "starImage", -25f, 0f, 40f, 40f);
        global::Build.Text(lm.Star, "starCount", 20f, 0f, 60f, 20);

        // Bottom menu: back, the arrows (button on child 0, the image the scripts scale and switch)
        // and the page dots.
        GameObject bottom = global::Build.Obj(canvas, "BottomEdge", 0f, -h / 2f, 400f, 0f);
        lm.BottomMenu = global::Build.Obj(bottom, "BottomMenu", 0f, 0f, 400f, 100f);
        lm.BottomMenuBG = global::Build.Image(lm.BottomMenu, "BottomMenuBG", 0f, 50f, 400f, 100f);
        lm.GoBack = global::Build.Button(lm.BottomMenu, "GoBack", lm.GoBackToMainMenu, -140f, 50f, 70f, 70f).gameObject;
        global::Build.Image(lm.GoBack, "backImage", 0f, 0f, 70f, 70f);
        lm.LeftArrow = global::Build.Obj(lm.BottomMenu, "LeftArrow", 20f, 50f, 60f, 60f);
        shm.leftArrowImage = global::Build.Button(lm.LeftArrow, "leftArrowImage", lm.GoToLeft, 0f, 0f, 60f, 60f).gameObject;
        lm.Point1 = global::Build.Image(lm.BottomMenu, "Point1", 80f, 50f, 14f, 14f);
        lm.Point2 = global::Build.Image(lm.BottomMenu, "Point2", 100f, 50f, 14f, 14f);
        lm.RightArrow = global::Build.Obj(lm.BottomMenu, "RightArrow", 160f, 50f, 60f, 60f);
        shm.rightArrowImage = global::Build.Button(lm.RightArrow, "rightArrowImage", lm.GoToRight, 0f, 0f, 60f, 60f).gameObject;

        lm.AdBanner = global::Build.Image(canvas, "AdBanner", 0f, -h / 2f + 35f, 400f, 70f);
        lm.AdBanner.SetActive(false);

        DebugConsole(lm, canvas);

        shm.lm = lm;
        shm.PanelMoving = global::Build.PanelMoving;
        lm.MoveWithBounce = global::Build.MoveWithBounce;
        lm.LeaveWithBounce = global::Build.LeaveWithBounce;
        lm.MoveClassic = global::Build.MoveClassic;
        lm.MoveWithDown = global::Build.MoveWithDown;

        // Prefabs are assets: made once, kept across scene loads (made again after an engine reset).
        if (addOnPrefab == null)
            addOnPrefab = Engine.Prefab(AddOn());
        if (particlePrefab == null || emitterPrefab == null)
        {
            particlePrefab = global::Build.Obj(null, "Particle", 0f, 0f, 1f, 1f);
            GameObject sparkle = global::Build.Image(particlePrefab, "ParticleImage", 0f, 0f, 1f, 1f);
            global::Build.Image(sparkle, "ParticleCore", 0f, 0f, 1f, 1f);
            Engine.Prefab(particlePrefab);
            emitterPrefab = global::Build.Obj(null, "ParticleEmitter", 0f, 0f, 10f, 10f);
            ParticleUI emitter = emitterPrefab.AddComponent<ParticleUI>();
            emitter.particlePrefab = particlePrefab;
            emitter.golden = new Color(1f, 0.8f, 0.3f);
            emitter.white = Color.white;
            emitter.fireworksColor = new[] { new Color(1f, 0.4f, 0.4f), new Color(0.4f, 0.8f, 1f), new Color(0.6f, 1f, 0.5f) };
            Engine.Prefab(emitterPrefab);
        }
        lm.AddOnPrefab = addOnPrefab;
        lm.particlePrefab = emitterPrefab;

    }

    /// <summary>
    /// Stage i ("Stage i+1"): the button is on the panel; children 0 image, 1 title, 2 difficulty,
    /// 3 progress (the script adds the AddOn overlay as child 4).
    /// </summary>
    static void Stage(LevelManager lm, GameObject page, int index, float y)
    {
        string name = "Stage " + (index + 1);
        GameObject panel = global::Build.Obj(page, name, 0f, y, 360f, 70f);
        panel.AddComponent<Button>().onClick.AddListener(() => lm.GoToChartMenu(index));
        global::Build.Image(panel, name + " Image", 0f, 0f, 360f, 70f);
        global::Build.Text(panel, name + " Title", 15f, 12f, 220f, 20).gameObject.AddComponent<Outline>();
        global::Build.Text(panel, name + " Difficulty", 15f, -12f, 220f, 16).gameObject.AddComponent<Outline>();
        global::Build.Text(panel, name + " Progress", 140f, 0f, 70f, 14).gameObject.AddComponent<Outline>();
    }

    /// <summary>
    /// The overlay of a completed or locked stage: child 0 the crown holder (shown when completed),
    /// child 1 the lock, whose body holds 0 its image, 1 a star and 2 the star threshold.
    /// </summary>
    static GameObject AddOn()
    {
        GameObject addOn = global::Build.Obj(null, "AddOn", 0f, 0f, 360f, 70f);
        GameObject holder = global::Build.Obj(addOn, "CrownHolder", 5f, 2f, 60f, 60f);
        global::Build.Image(holder, "Crown", 0f, 0f, 50f, 40f).AddComponent<Shadow>();
        holder.SetActive(false);
        GameObject lockObj = global::Build.Obj(addOn, "Lock", 0f, 0f, 360f, 70f);
        GameObject body = global::Build.Obj(lockObj, "LockBody", 130f, 0f, 90f, 40f);
        global::Build.Image(body, "LockImage", 0f, 0f, 90f, 40f);
        global::Build.Image(body, "LockStar", -25f, 0f, 24f, 24f);
        global::Build.Text(body, "LockNumber", 15f, 0f, 60f, 14).gameObject.AddComponent<Outline>();
        return addOn;
    }

    /// <summary>The debug console, hidden until the star count is tapped 10 times.</summary>
    static void DebugConsole(LevelManager lm, GameObject canvas)
    {
        lm.debugConsole = global::Build.Image(canvas, "debugConsole", 0f, 0f, 360f, 420f);
        GameObject c = lm.debugConsole;
        lm.debugCount = global::Build.Text(c, "debugCount", -60f, 160f, 160f, 20);
        global::Build.Button(c, "AddStar", lm.AddStar, 100f, 160f, 120f, 50f);
        lm.debugLanguageText = global::Build.Text(c, "debugLanguageText", -60f, 90f, 160f, 20);
        global::Build.Button(c, "ChangeLanguage", lm.ChangeLanguage, 100f, 90f, 120f, 50f);
        // The ad toggle: child 0 its label, child 1 the check image.
        lm.debugPub = global::Build.Button(c, "debugPub", lm.ToggleAd, 0f, 20f, 240f, 50f).gameObject;
        global::Build.Text(lm.debugPub, "debugPubText", -30f, 0f, 160f, 20).text = "ajouter pub";
        global::Build.Image(lm.debugPub, "debugPubCheck", 90f, 0f, 30f, 30f).GetComponent<Image>().sprite = lm.unvalid;
        lm.debugCustomText = global::Build.Text(c, "debugCustomText", 0f, -50f, 240f, 20);
        global::Build.Button(c, "SaveDebugChanges", lm.SaveDebugChanges, -80f, -150f, 140f, 50f);
        global::Build.Button(c, "CloseDebugConsole", lm.CloseDebugConsole, 80f, -150f, 140f, 50f);
        c.SetActive(false);
    }
}
