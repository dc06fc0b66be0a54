using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ChartMenu scene, as its scene file would hold it: one stage's 80 levels on 4 pages of 20 in a
/// horizontal strip, page dots, arrows, the title and the back button, run by ChartManager.
/// </summary>
public static class ChartMenuScene
{
    static GameObject lockPrefab;
    static GameObject starPrefab;

    public static void Build()
    {
        float h = global::Build.CanvasHeight;
        GameObject canvas = global::Build.Canvas("Canvas");
        GameObject root = global::Build.Obj(null, "ChartMenu");
        ChartManager cm = root.AddComponent<ChartManager>();
        cm.canvas = canvas.GetComponent<Canvas>();

        cm.ShadowBG = global::Build.Image(canvas, "ShadowBG", 0f, 0f, 400f, h);
        cm.ShadowBG.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0.5f);

        // The strip: PanelController scrolls PanelParent sideways; page k sits at x = -600 + 400k
        // and the parent rests at x = 600 - 400k on page k.
        cm.PanelController = global::Build.Obj(canvas, "PanelController", 0f, 0f, 400f, 500f);
        ScrollRect scroll = cm.PanelController.AddComponent<ScrollRect>();
        scroll.horizontal = true;
        scroll.vertical = false;
        cm.PanelController.AddComponent<ScrollManager>();
        cm.PanelParent = global::Build.Obj(cm.PanelController, "PanelParent", 600f, 0f, 1600f, 400f);
        scroll.content = cm.PanelParent.transform;

        for (int j = 0; j < 4; j++)
        {
            GameObject panel = global::Build.Obj(cm.PanelParent, "Panel " + (j + 1), -600f + 400f * j, 0f, 400f, 400f);
            cm.Panel[j] = panel;
            for (int k = 0; k < 20; k++)
            {
                int number = j * 20 + k + 1;
                // Child 0 is the level's image, child 1 its number; the button is on the level itself.
                GameObject level = global::Build.Obj(panel, "Level " + number, -135f + 90f * (k % 4), 150f - 75f * (k / 4), 75f, 65f);
                level.AddComponent<Button>().onClick.AddListener(() => cm.GoToBoard(number));
                global::Build.Image(level, "LevelImage " + number, 0f, 0f, 75f, 65f);
                global::Build.Text(level, "LevelText " + number, 0f, 0f, 75f, 20).text = number.ToString();
            }
        }

        // The title and the page dots stay out of the two menus (they show and hide on their own).
        GameObject titleBar = global::Build.Obj(canvas, "TitleBar", 0f, h / 2f - 45f, 400f, 60f);
        Text title = global::Build.Text(titleBar, "Title", 0f, 10f, 300f, 40);
        cm.Title = title.gameObject;

        GameObject points = global::Build.Obj(canvas, "Points", 0f, -h / 2f + 130f, 120f, 20f);
        for (int i = 0; i < 4; i++)
            cm.Point[i] = global::Build.Image(points, "Point " + (i + 1), -45f + 30f * i, 0f, 16f, 16f);

        GameObject top = global::Build.Obj(canvas, "TopEdge", 0f, h / 2f, 400f, 0f);
        cm.TopMenu = global::Build.Obj(top, "TopMenu", 0f, 0f, 0f, 80f);
        global::Build.Image(cm.TopMenu, "TopMenuBG", 0f, -40f, 410f, 100f);

        GameObject bottom = global::Build.Obj(canvas, "BottomEdge", 0f, -h / 2f, 400f, 0f);
        cm.BottomMenu = global::Build.Obj(bottom, "BottomMenu", 0f, 0f, 400f, 100f);
        global::Build.Image(cm.BottomMenu, "BottomMenuBG", 0f, 50f, 400f, 100f);

        // Each arrow's button is on its child 0, the image that the script scales and switches.
        cm.LeftArrow = global::Build.Obj(cm.BottomMenu, "LeftArrow", -130f, 50f, 80f, 80f);
        global::Build.Button(cm.LeftArrow, "leftArrowImage", cm.GoToLeft, 0f, 0f, 80f, 80f);
        cm.RightArrow = global::Build.Obj(cm.BottomMenu, "RightArrow", 130f, 50f, 80f, 80f);
        global::Build.Button(cm.RightArrow, "rightArrowImage", cm.GoToRight, 0f, 0f, 80f, 80f);
        cm.GoBack = global::Build.Button(cm.BottomMenu, "GoBack", cm.GoBackToLevelMenu, 0f, 50f, 80f, 80f).gameObject;
        global::Build.Image(cm.GoBack, "backImage", 0f, 0f, 80f, 80f);

        cm.AdBanner = global::Build.Image(canvas, "AdBanner", 0f, -h / 2f + 35f, 400f, 70f);
        cm.AdBanner.SetActive(false);

        cm.PanelMoving = global::Build.PanelMoving;
        cm.MoveWithBounce = global::Build.MoveWithBounce;
        cm.LeaveWithBounce = global::Build.LeaveWithBounce;

        // Prefabs are assets: made once, kept across scene loads (made again after an engine reset).
        if (lockPrefab == null)
            lockPrefab = Engine.Prefab(global::Build.Image(null, "LevelLock", 0f, 0f, 40f, 40f));
        if (starPrefab == null)
            starPrefab = Engine.Prefab(global::Build.Image(null, "LevelStar", 0f, 0f, 20f, 20f));
        cm.levelPrefab = lockPrefab;
        cm.levelStarPrefab = starPrefab;

        cm.levelToDo = global::Build.Sprite("level_todo");
        cm.levelDone = global::Build.Sprite("level_done");
        cm.levelLocked1 = global::Build.Sprite("level_locked_1");
        cm.levelLocked2 = global::Build.Sprite("level_locked_2");
        cm.circle_white = global::Build.Sprite("circle_white");
        cm.circle_white_light = global::Build.Sprite("circle_white_light");
    }
}
