/*
 * Runs a chart's level-select screen: 80 levels on four horizontally sliding pages of 20, with
 * dots and left and right arrows to show and change the page. Start builds references, sizes the
 * layout, marks each level done, next or locked from saved progress and sets fonts, then animates
 * the current page in. Arrow buttons and drags seen in Update both end in MovePanel, which slides
 * the page strip while locking the scroll view and arrows. panelView, the shared page index,
 * drives the dots, the arrows and the entry and exit animations. Picking a level or going back
 * animates out and loads another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChartManager : MonoBehaviour
{
	public Canvas canvas;
    /// <summary>
    /// Four pages of levels; BuildScene expects each to have 20 children, each level object holding
    /// its image as child 0 and its label as child 1.
    /// </summary>
    public GameObject[] Panel = new GameObject[4];
    /// <summary>
    /// Page indicator dots, one per page; CheckPoints lights the one matching panelView.
    /// </summary>
    public GameObject[] Point = new GameObject[4];
    public GameObject LeftArrow;
    public GameObject RightArrow;

    public GameObject BottomMenu;
    public GameObject TopMenu;
    public GameObject PanelController;
    public GameObject PanelParent;
    public GameObject GoBack;
    public GameObject Title;
    public GameObject ShadowBG;
    public GameObject AdBanner;

    /// <summary>
    /// PanelMoving shapes page slides in MovePanel; MoveWithBounce and LeaveWithBounce shape appear
    /// and disappear animations.
    /// </summary>
    public AnimationCurve PanelMoving;
    public AnimationCurve MoveWithBounce;
    public AnimationCurve LeaveWithBounce;

    public GameObject levelPrefab;
    public GameObject levelStarPrefab;

    /// <summary>
    /// Flattened per-level references: level index i = page * 20 + child, so child 5 of page 2 is
    /// level 45.
    /// </summary>
    private GameObject[] Level = new GameObject[80];
    private GameObject[] levelImage = new GameObject[80];
    private GameObject[] levelText = new GameObject[80];

    public Sprite levelToDo;
    public Sprite levelDone;
    public Sprite levelLocked1;
    public Sprite levelLocked2;

    public Sprite circle_white;
    public Sprite circle_white_light;

    private GameObject leftArrowImage;
    private GameObject rightArrowImage;
    private GameObject backImage;

    private ScrollManager sm;
    private Vector2 touchPos;
    /// <summary>
    /// Current page, 0 to 3. GoToRight, GoToLeft and PanelSwipeCheck change it before the slide
    /// finishes, so CheckArrow and CheckPoints already see the new page.
    /// </summary>
    private int panelView;
    /// <summary>
    /// Index of the first unfinished level, 0 to 80; levels below it count as done and levels above
    /// it as locked.
    /// </summary>
    private int next_level;
    private int chart;
    /// <summary>
    /// Uniform page scale from SizePositionSet, reused by ChangePanelScale as the fixed x scale.
    /// </summary>
    private float panelScale;

	/// <summary>
	/// True only during the frame in which a touch begins.
	/// </summary>
	private bool fingerDown;
    /// <summary>
    /// True from a touch beginning until a touch ends; PanelSwipeCheck polls it to detect release.
    /// </summary>
    private bool fingerIsDown;
    /// <summary>
    /// Set while a swipe check or a slide is running so Update does not start another one.
    /// </summary>
    private bool panelMoving;

    /// <summary>
    /// Latches after the first scene-leaving action so repeated taps are ignored.
    /// </summary>
    private bool actionDone;


	// Use this for initialization
	void Start ()
    {
		if (Analytics.instance != null)
            Analytics.instance.GA("ChartMenu", string.Empty, string.Empty, 0);

        if (!StaticData.isMenuScene)
            StaticData.isMenuScene = true;

        // Order matters: SizePositionSet reads panelView and the arrow image references, and
        // AlvLevelSet and TextSet read the level arrays, all of which BuildScene sets.
        BuildScene();
        SizePositionSet();
        AlvLevelSet();
        TextSet();

        StartCoroutine(AnimationStart());
    }

    // Update is called once per frame
    void Update ()
    {
        // fingerDown is a one-frame pulse: the else branch clears it on the frame after the touch
        // begins.
        if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began)
        {
            fingerDown = true;
            fingerIsDown = true;
        }
        else if (fingerDown)
            fingerDown = false;

        if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended)
            fingerIsDown = false;

        // A swipe check starts only while a finger is held, the ScrollManager has flagged a drag
        // and no slide is in progress; clearing dragged keeps one drag from starting it twice.
        if (fingerIsDown)
        {
            if (sm.dragged && !panelMoving)
            {                
                sm.dragged = false;
                // With no touches the mouse position is taken as the start point.
                if (Input.touchCount > 0)
                    touchPos = Input.GetTouch(0).position;
                else
                    touchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                StartCoroutine(PanelSwipeCheck());
            }
        }
	}

    private void BuildScene()
    {
        // The banner object is shown only when StaticData reports a banner loaded; SizePositionSet
        // reserves room for it under the same flag.
        if (StaticData.bannerloaded)
            AdBanner.SetActive(true);

        sm = PanelController.GetComponent<ScrollManager>();
        // Negative chart numbers are clamped to 0 before indexing chartProgress.
        chart = StaticData.chartNumber;

        if (chart < 0)
            chart = 0;

        next_level = StaticData.chartProgress[chart];

        // Progress outside 0 to 80 resets to 0, which leaves every level but the first locked.
        if (next_level < 0 || next_level > 80)
            next_level = 0;

        int i = 0;
        // Walks the four pages in order, taking 20 level children from each into the flat arrays.
        for (int j = 0; j < 4; j++)
        {            
            for (int k = 0; k < 20; k++)
            {
                Level[i] = Panel[j].transform.GetChild(k).gameObject;
                levelImage[i] = Level[i].transform.GetChild(0).gameObject;
                levelText[i] = Level[i].transform.GetChild(1).gameObject;                
                i++;
            }
        }

        leftArrowImage = LeftArrow.transform.GetChild(0).gameObject;
        rightArrowImage = RightArrow.transform.GetChild(0).gameObject;
        backImage = GoBack.transform.GetChild(0).gameObject;

        // Opening page is the one holding the next level: next_level 45 gives floor(2.25) = 2, and
        // 80 (all done) gives 4, clamped to the last page 3.
        panelView = Mathf.FloorToInt(next_level / 20f);

        if (panelView==4)
            panelView = 3;

        // Shifts PanelParent left by 400 per page so the opening page is in view; page 2 moves it
        // by -800.
        if (panelView > 0)
        {
            Vector2 delta = PanelParent.transform.GetComponent<RectTransform>().anchoredPosition;
            delta.x += -400f * panelView;

            PanelParent.transform.GetComponent<RectTransform>().anchoredPosition = delta;
        }

        CheckPoints();
    }

    private void SizePositionSet()
    {
        // Arrows start collapsed; AnimationStart grows them after the entry animation.
        leftArrowImage.GetComponent<RectTransform>().localScale = Vector3.zero;
        rightArrowImage.GetComponent<RectTransform>().localScale = Vector3.zero;

        float height = canvas.GetComponent<RectTransform>().sizeDelta.y;
        float unitScreen = 400f;

        // With a banner loaded, 70 units of height are reserved for it and the buttons get a
        // larger factor.
        if (StaticData.bannerloaded)
            height += -70f;

        // s is the usable height in 400-unit screens. For a canvas 800 high with no banner, s = 2
        // and buttons scale to 0.56 * 2 = 1.12; with a banner, s = 730 / 400 = 1.825 and the scale
        // is 0.625 * 1.825 ≈ 1.14.
        float s = height / unitScreen;
        float scale;

        if (StaticData.bannerloaded)
            scale = 0.625f * s;
        else
            scale = 0.56f * s;

        GoBack.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);
        LeftArrow.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);
        RightArrow.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);

        // Top bar takes a ninth of the usable height, about 88.9 for 800; its first child is made
        // 20 taller.
        float margin = height * (1f / 9f);
        TopMenu.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, margin);
        TopMenu.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(410f, margin + 20f);

        // Bottom bar takes a seventh, about 114.3 for 800, plus the 70 reserved for the banner
        // when present.
        margin = height * (1f /7f);

        if (StaticData.bannerloaded)
            margin += 70f;

        BottomMenu.GetComponent<RectTransform>().sizeDelta = new Vector2(400f, margin);

        // Scroll area fills what the two bars leave of the full canvas height, plus 20: 800 - 88.9
        // - 114.3 + 20 ≈ 616.8 with no banner.
        margin = canvas.GetComponent<RectTransform>().sizeDelta.y - TopMenu.GetComponent<RectTransform>().sizeDelta.y
            - BottomMenu.GetComponent<RectTransform>().sizeDelta.y + 20f;

        PanelController.GetComponent<RectTransform>().sizeDelta = new Vector2(400f, margin);

        // Raised by 45% of the bottom bar height.
        float vPos = BottomMenu.GetComponent<RectTransform>().sizeDelta.y * 0.45f;
        PanelController.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, vPos);
        
        // Strip height and page scale grow with s: for s = 2 the strip is 420 high and panelScale
        // is 1.1.
        height = 120f + s * 150f;
        PanelParent.GetComponent<RectTransform>().sizeDelta = new Vector2(1600f, height);

        panelScale = 0.2f + s * 0.45f;

        for (int i = 0; i < 4; i++)
        {            
            Panel[i].transform.GetComponent<RectTransform>().localScale = new Vector3(panelScale, panelScale, 1f);
        }

        // The opening page starts flat (y scale 0) and 500 units up at its own x slot -600 + 400 *
        // page; AnimationStart unfolds it and drops it to y 0.
        Panel[panelView].transform.GetComponent<RectTransform>().localScale = new Vector3(panelScale, 0f, 0f);
        Panel[panelView].GetComponent<RectTransform>().anchoredPosition = new Vector2(-600 + panelView * 400, 500);

        // Coming back from the board, the bars and back button start off screen or collapsed and
        // the shadow is hidden, for AnimationStart to bring in; otherwise the title is hidden and
        // the dots are collapsed instead.
        if (StaticData.previousScene == "Board")
        {
            backImage.GetComponent<RectTransform>().localScale = Vector3.zero;
            BottomMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -BottomMenu.GetComponent<RectTransform>().sizeDelta.y);
            TopMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, TopMenu.GetComponent<RectTransform>().sizeDelta.y + 20f);

            ShadowBG.SetActive(false);
        }
        else
        {
            Title.SetActive(false);

            for (int i = 0; i < 4; i++)
            {
                Point[i].GetComponent<RectTransform>().localScale = Vector3.zero;
            }
        }
    }

    private void AlvLevelSet()
    {
        // Starts from an empty object so lookups work when no history is saved.
        SimpleJSON.JSONNode json = SimpleJSON.JSON.Parse("{}");

        if (PlayerPrefs.HasKey("json_history"))
            json = SimpleJSON.JSON.Parse(PlayerPrefs.GetString("json_history"));
               
        // Every level gets a shadow on its image and an outline on its label, added at run time
        // with colours parsed from #RRGGBBAA strings.
        for (int i = 0; i < 80; i++)
        {
            levelImage[i].GetComponent<RectTransform>().sizeDelta = new Vector2(75f, 65f);

            Shadow shad = levelImage[i].AddComponent(typeof(Shadow)) as Shadow;
            shad.effectDistance = new Vector2(3f, -3f);
            Color color = new Color();
            ColorUtility.TryParseHtmlString("#60380280", out color);
            shad.effectColor = color;

            Outline outline = levelText[i].AddComponent(typeof(Outline)) as Outline;
            ColorUtility.TryParseHtmlString("#63360298", out color);
            outline.effectColor = color;

            if (i < next_level)
            {
                levelImage[i].GetComponent<Image>().sprite = levelDone;                
                
                // Stars default to 3 when the history has no entry for this chart and level under
                // the keys b<chart> then l<level>, for example b2 then l45.
                int starNumber = 3;

                if (json["b" + chart.ToString()]["l" + i.ToString()] != null)
                    starNumber = (int)json["b" + chart.ToString()]["l" + i.ToString()];

                GameObject[] star = new GameObject[starNumber];

                for (int j = 0; j < starNumber; j++)
                {
                    star[j] = Instantiate(levelStarPrefab, Vector3.zero, Quaternion.identity, Level[i].transform);
                }

                // Stars are laid out for counts 1 to 3: one centred, two side by side, three in an
                // arc with the middle one highest; other counts get no positions here.
                if (starNumber ==1)
                    star[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 32f);
                else if (starNumber == 2)
                {
                    star[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-15f, 30f);
                    star[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(15f, 30f);
                }
                else if (starNumber == 3)
                {
                    star[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-20f, 25f);
                    star[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 32f);
                    star[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(20f, 25f);
                }
            }
            else if (i == next_level)
            {
                levelImage[i].GetComponent<Image>().sprite = levelToDo;                
            }
            else if (i > next_level)
            {
                // Locked levels use one of two sprites depending on whether the chart number is
                // below 14.
                if (chart < 14)
                    levelImage[i].GetComponent<Image>().sprite = levelLocked1;
                else
                    levelImage[i].GetComponent<Image>().sprite = levelLocked2;

                if (i > next_level)
                {
                    // A lock overlay is added, the label (child 1) hidden and the level's button
                    // disabled so locked levels cannot be opened.
                    GameObject lockImage = Instantiate(levelPrefab, Vector3.zero, Quaternion.identity, Level[i].transform);
                    lockImage.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                    Level[i].transform.GetChild(1).gameObject.SetActive(false);
                    Level[i].GetComponentInChildren<Button>().enabled = false;
                }
            }
        }
    }

    private void TextSet()
    {
        Font font = StaticLanguage.font;
        // Level labels are size 20 by default and 22 for the Noto and Molto styles; each style
        // also sets the title's vertical position.
        int pnlTextSize = 20;

        if (StaticLanguage.styleLanguage == styleLanguageEnum.Titan)
        {
            Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 10f);            
        }
        else if (StaticLanguage.styleLanguage == styleLanguageEnum.Noto)
        {
            pnlTextSize = 22;
            Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 7f);

            if (StaticLanguage.language == "Arabic")
            {                
                Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 10);
                Title.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
            }
        }
        else if(StaticLanguage.styleLanguage == styleLanguageEnum.Molto)
        {            
            Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 7f);

            pnlTextSize = 22;
        }

        Title.GetComponent<Text>().text = StaticData.panelName;
        Title.GetComponent<Text>().font = font;        

        // Title size comes from StaticLanguage.SetFontSize for the panel name and is capped by
        // titleFontSize when that is positive: 40 capped by 32 gives 32.
        int titleTextSize = StaticLanguage.SetFontSize(StaticData.panelName, Title.GetComponent<Text>(), 1);

        if (StaticLanguage.titleFontSize > 0)
            Title.GetComponent<Text>().fontSize = Mathf.Min(titleTextSize, StaticLanguage.titleFontSize);
        else
            Title.GetComponent<Text>().fontSize = titleTextSize;

        // Labels get the language font and the label size chosen above.
        for (int i=0; i<80; i++)
        {
            levelText[i].GetComponent<Text>().font = font;
            levelText[i].GetComponent<Text>().fontSize = pnlTextSize;
        }
    }

    /// <summary>
    /// Page 0 hides the left arrow and page 3 hides the right one. Any other page brings back an
    /// arrow that was hidden when leaving an edge.
    /// </summary>
    void CheckArrow()
    {
        bool leftArrowVisible = true;
        bool rightArrowVisible = true;

        // An arrow counts as hidden only when its x scale is exactly 0; one still growing counts
        // as visible and is not restarted.
        if (leftArrowImage.GetComponent<RectTransform>().localScale.x == 0)
            leftArrowVisible = false;

        if (rightArrowImage.GetComponent<RectTransform>().localScale.x == 0)
            rightArrowVisible = false;

        float delay = 0.2f;

        // At page 0 the left arrow is shrunk even if already hidden; elsewhere it is grown only if
        // hidden. The right arrow mirrors this at page 3.
        if (panelView == 0)
        {
            StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 0f, LeaveWithBounce, delay, false));            
        }
        else if (!leftArrowVisible)
        {
            StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 1f, MoveWithBounce, delay, false));
        }

        if (panelView != 3 && !rightArrowVisible)
        {
            StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 1f, MoveWithBounce, delay, false));
        }
        else if (panelView == 3)
        {
            StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 0f, LeaveWithBounce, delay, false));
        }
    }

    IEnumerator AnimationStart()
    {
        // Waits 0.3 s, then drops and unfolds the current page over 0.5 s while the other elements
        // animate in over 0.4 s.
        yield return new WaitForSeconds(0.3f);

        float delay = 0.4f;

        StartCoroutine(ChangePanelScale(Panel[panelView], panelScale, MoveWithBounce, delay + 0.1f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(Panel[panelView], new Vector2(-600 + panelView * 400, 0), MoveWithBounce, delay + 0.1f));

        // Brings in whichever elements SizePositionSet hid for this entry path: the bars, back
        // button and shadow at 0.5 opacity after the board, or the title and dots otherwise.
        if (StaticData.previousScene == "Board")
        {
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(TopMenu, Vector2.zero, MoveWithBounce, delay));
            StartCoroutine(StaticMove.ChangeUIObjectScale(backImage, 1f, MoveWithBounce, delay, false));
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(BottomMenu, Vector2.zero, MoveWithBounce, delay));
            StartCoroutine(StaticMove.ChangeUIObjectOpacity(ShadowBG, true, 0.5f, delay));
        }
        else
        {
            StartCoroutine(StaticMove.ChangeUITextOpacity(Title, true, 1f, delay));

            for (int i = 0; i < 4; i++)
            {
                StartCoroutine(StaticMove.ChangeUIObjectScale(Point[i], 1f, MoveWithBounce, delay, false));
            }
        }

        yield return new WaitForSeconds(delay);

        delay = 0.3f;

        // Arrows appear after the rest, except the one pointing past an edge page.
        if (panelView != 0)                                    
            StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 1f, MoveWithBounce, delay, false));
        if (panelView != 3)
            StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 1f, MoveWithBounce, delay, false));

        StaticData.previousScene = "ChartMenu";
    }

	/// <summary>
	/// Animates the y and z scale of target from its current y scale to target_scale over s seconds
	/// along curve ac, keeping x at panelScale; the last line sets the exact end value since the
	/// loop stops on a frame boundary. Unfolds a page to panelScale on entry and flattens it to 0
	/// on exit.
	/// </summary>
	IEnumerator ChangePanelScale (GameObject target, float target_scale, AnimationCurve ac, float s)
	{
        RectTransform rect = target.GetComponent<RectTransform>();        
        
        float initScale = rect.localScale.y;
		float scale = initScale;
        float path = target_scale - initScale;

        float t = 0f;

        while (t <= s)
        {
            scale = initScale + path * ac.Evaluate(t / s);
            rect.localScale = new Vector3(panelScale, scale, scale);

            t += Time.deltaTime;
			yield return new WaitForEndOfFrame ();
		}
        rect.localScale = new Vector3(panelScale, target_scale, target_scale);
    }

    IEnumerator PanelSwipeCheck()
    {
        // Remembers the starting page so a drag that settles back on it plays no sound.
        int panelOrigin = panelView;
        panelMoving = true;

        bool couldBeSwipe = true;
        bool sound = true;

        Vector2 startPos = touchPos;
        float startTime = Time.time;
        // A swipe is a release within 0.15 s after moving more than 80 pixels horizontally.
        float maxSwipeTime = 0.15f;
        float minSwipeDist = 80f;

        float swipeTime;

        // Waits until the finger lifts or 0.15 s pass, whichever comes first.
        while (couldBeSwipe && fingerIsDown)
        {
            swipeTime = Time.time - startTime;

            if (swipeTime >= maxSwipeTime)
                couldBeSwipe = false;

            yield return new WaitForEndOfFrame();
        }

        // Released in time: either a swipe that changes the page by one or a short movement that
        // snaps back to the current page.
        if (! fingerIsDown && couldBeSwipe)
        {
            float panelPos = PanelParent.GetComponent<RectTransform>().anchoredPosition.x;

            if (Input.touchCount > 0)
                touchPos = Input.GetTouch(0).position;
            else
                touchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            swipeTime = Time.time - startTime;
            float swipeDist = Mathf.Abs(touchPos.x - startPos.x);

            // Example: moving 120 px left in 0.1 s gives sign -1 and goes to the next page.
            if (swipeTime < maxSwipeTime && swipeDist > minSwipeDist)
            {
                float sign = Mathf.Sign(touchPos.x - startPos.x);

                // A leftward swipe goes to the next page, a rightward one to the previous; a swipe
                // past the first or last page keeps the page and plays no sound.
                if (sign < 0f && panelView < 3)
                {                    
                    panelView++;
                }
                else if (sign > -1f && panelView > 0)
                {
                    panelView--;
                }
                else
                    sound = false;
                
                // PanelParent's resting x for page p is 600 - 400p (600, 200, -200, -600), so
                // addition is the distance left to go from where the drag left it; for page 2 at x
                // -150, addition is -200 - (-150) = -50.
                float addition = 600f - panelView * 400f - panelPos;
                StartCoroutine(MovePanel(PanelParent, addition, sound));
            }
            else
            {
                couldBeSwipe = false;
                sound = false;

                float addition = 600f - panelView * 400f - panelPos;
                StartCoroutine(MovePanel(PanelParent, addition, sound));
            }
        }
        else
        {
            // Held past the swipe window: wait for release, then snap to the nearest page.
            while (fingerIsDown)
            {
                yield return new WaitForEndOfFrame();
            }

            float panelPos = PanelParent.GetComponent<RectTransform>().anchoredPosition.x;

            // Thresholds sit halfway between resting positions: x 150 lies between 400 and 0, so
            // page 1, and the strip moves 200 - 150 = 50.
            if (panelPos < -400f)
                panelView = 3;
            else if (panelPos < 0f)
                panelView = 2;
            else if (panelPos < 400f)
                panelView = 1;
            else
                panelView = 0;

            float addition = 600f - panelView * 400f - panelPos;

            if (panelView == panelOrigin)
                sound = false;

            StartCoroutine(MovePanel(PanelParent, addition, sound));
        }

        // Dots and arrows switch to the new page at once while the slide runs.
        CheckPoints();
        CheckArrow();
    }    

    /// <summary>
    /// Moves one page right by sliding the strip 400 left from its current x; both arrow buttons
    /// are disabled first and MovePanel re-enables them when the slide ends.
    /// </summary>
    public void GoToRight()
    {
        leftArrowImage.GetComponentInChildren<Button>().enabled = false;
        rightArrowImage.GetComponentInChildren<Button>().enabled = false;

        StartCoroutine(MovePanel(PanelParent, -400f, true));
        panelView++;

        CheckArrow();
        CheckPoints();
    }

    /// <summary>
    /// Mirror of GoToRight: slides the strip 400 right and goes back one page.
    /// </summary>
    public void GoToLeft()
    {
        leftArrowImage.GetComponentInChildren<Button>().enabled = false;
        rightArrowImage.GetComponentInChildren<Button>().enabled = false;

        StartCoroutine(MovePanel(PanelParent, 400f, true));
        panelView--;

        CheckArrow();
        CheckPoints();
    }

    /// <summary>
    /// Lights the dot for panelView with the bright sprite in white and gives the others the plain
    /// sprite in a colour parsed from a hex string.
    /// </summary>
    private void CheckPoints()
    {
        Color alvColor = new Color();
        ColorUtility.TryParseHtmlString("#E57DD5CC", out alvColor);

        for (int i = 0; i < 4; i++)
        {
            if (i == panelView)
            {
                Point[i].GetComponent<Image>().sprite = circle_white_light;
                Point[i].GetComponent<Image>().color = Color.white;
            }
            else
            {
                Point[i].GetComponent<Image>().sprite = circle_white;
                Point[i].GetComponent<Image>().color = alvColor;
            }
        }
    }

    /// <summary>
    /// Slides panel by xAdd over 0.6 s along PanelMoving from its x at call time, pinning y to 0.
    /// The scroll view and both arrows stay disabled and panelMoving stays true until the exact end
    /// position is set, which also releases the lock taken by PanelSwipeCheck.
    /// </summary>
    private IEnumerator MovePanel(GameObject panel, float xAdd, bool sound = true)
    {
        if (sound)
            PlaySound("switch");

        panelMoving = true;

        PanelController.GetComponent<ScrollRect>().enabled = false;
        leftArrowImage.GetComponentInChildren<Button>().enabled = false;
        rightArrowImage.GetComponentInChildren<Button>().enabled = false;

        RectTransform rectPanel = panel.GetComponent<RectTransform>();
        float xOrigin = rectPanel.anchoredPosition.x;

        float t = 0f;
        float delay = 0.6f;

        while (t < delay)
        {
            float x = xOrigin + PanelMoving.Evaluate(t / delay) * xAdd;
            rectPanel.anchoredPosition = new Vector2(x, 0f);

            t += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        rectPanel.anchoredPosition = new Vector2(xOrigin + xAdd, 0f);

        panelMoving = false;

        PanelController.GetComponent<ScrollRect>().enabled = true;
        leftArrowImage.GetComponentInChildren<Button>().enabled = true;
        rightArrowImage.GetComponentInChildren<Button>().enabled = true;
    }

    /// <summary>
    /// Called with a 1-based level number for the current chart; the first call latches actionDone
    /// and later calls return at once.
    /// </summary>
    public void GoToBoard(int level)
    {
        if (actionDone)
            return;

        PlaySound("start");
        
        actionDone = true;

        level--;
        
        // Without the "new" key, charts numbered below 13 are mapped through old_order before the
        // global index is built.
        if (!PlayerPrefs.HasKey("new") && StaticData.chartNumber < 13)
            chart = StaticData.old_order[chart];

        // Global index is the 0-based level plus 80 per chart: chart 2, button 5 gives 4 + 160 =
        // 164.
        StaticData._chosen_level = level + chart * 80;

        // Indexes past 2239 set comingSoon.
        if (StaticData._chosen_level > 2239)
            StaticData.comingSoon = true;

        // newLevel is false only for a level already finished, one below next_level.
        if (level < next_level)
            StaticData.newLevel = false;
        else
            StaticData.newLevel = true;
   
        StartCoroutine(LoadBoardScene());
    }

    /// <summary>
    /// Exit to the board: arrows shrink, after 0.3 s the page flattens and flies up to 1.5 canvas
    /// heights, after 0.2 s more the bars slide off and the shadow fades, and 0.4 s later an
    /// interstitial is requested and the Board scene loads, about 0.9 s in all.
    /// </summary>
    IEnumerator LoadBoardScene()
    {
        float delay = 0.4f;

        StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 0f, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 0f, LeaveWithBounce, delay, false));

        yield return new WaitForSeconds(0.3f);

        StartCoroutine(ChangePanelScale(Panel[panelView], 0f, LeaveWithBounce, delay + 0.1f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(Panel[panelView], new Vector2(-600 + panelView * 400, canvas.GetComponent<RectTransform>().sizeDelta.y * 1.5f), LeaveWithBounce, delay + 0.1f));

        yield return new WaitForSeconds(0.2f);

        StartCoroutine(StaticMove.MoveUIObjectFromAToB(TopMenu, new Vector2(0f, TopMenu.GetComponent<RectTransform>().sizeDelta.y + 20f), LeaveWithBounce, delay));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(BottomMenu, new Vector2(0f, -BottomMenu.GetComponent<RectTransform>().sizeDelta.y), LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(ShadowBG, false, 0f, delay));

        yield return new WaitForSeconds(delay);

        if (AdManager.instance != null)
            AdManager.instance.ShowStartInterstitial();

        SceneManager.LoadScene("Board");
    }

    /// <summary>
    /// Shares the actionDone guard with GoToBoard, so only one of the two exits can start.
    /// </summary>
    public void GoBackToLevelMenu()
    {
        if (actionDone)
            return;

        PlaySound("back");
        actionDone = true;

        StartCoroutine(LoadLevelScene());
    }

    /// <summary>
    /// Like LoadBoardScene, but the title fades and the dots shrink instead of the bars moving, and
    /// no interstitial is requested before LevelMenu loads.
    /// </summary>
    IEnumerator LoadLevelScene()
    {
        float delay = 0.4f;

        StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 0f, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 0f, LeaveWithBounce, delay, false));

        yield return new WaitForSeconds(0.3f);

        StartCoroutine(ChangePanelScale(Panel[panelView], 0f, LeaveWithBounce, delay + 0.1f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(Panel[panelView], new Vector2(-600 + panelView * 400, canvas.GetComponent<RectTransform>().sizeDelta.y * 1.5f), LeaveWithBounce, delay + 0.1f));

        yield return new WaitForSeconds(0.2f);

        StartCoroutine(StaticMove.ChangeUITextOpacity(Title, false, 0f, delay));

        for (int i = 0; i < 4; i++)
        {
            StartCoroutine(StaticMove.ChangeUIObjectScale(Point[i], 0f, LeaveWithBounce, delay, false));
        }

        yield return new WaitForSeconds(delay);

        SceneManager.LoadScene("LevelMenu");
    }

    /// <summary>
    /// Plays a named sound at full volume, doing nothing when no SoundManager instance exists.
    /// </summary>
    public void PlaySound(string sound)
    {
        if (SoundManager.instance == null)
            return;

        SoundManager.instance.PlaySound(sound, 1f);
    }
}
