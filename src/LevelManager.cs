/*
 * Builds and runs a level-selection screen of 28 chart panels split across two horizontally paged
 * lists of 14. Awake binds each panel's child objects and decorates them from the shared
 * StaticData progress: completed, started, untouched, or locked behind a star threshold on the
 * second page. Awake then applies language text and fonts. Start scales the layout to the canvas
 * height and the ad banner, parks elements at their off-screen start values and launches the entry
 * animation. Button handlers page left or right, open a chart or return to the main menu, while
 * gamePaused and actionDone make sure at most one scene change starts.
 */
using Facebook.Unity;
using Firebase.Analytics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



/// <summary>
/// Every panel lookup assumes a fixed hierarchy: each panel has its image at child 0, title at
/// child 1, difficulty at child 2, progress at child 3 and a crown holder under child 4.
/// </summary>
public class LevelManager : MonoBehaviour {
    public Canvas canvas;
    public GameObject TopMenu, Star, TitleController;
    public GameObject BottomMenu, BottomMenuBG, GoBack, ShadowBG, AdBanner, ScrollHorizontal, PanelController;
    public GameObject Point1, Point2, RightArrow, LeftArrow;
    public AnimationCurve MoveWithBounce, LeaveWithBounce, MoveClassic, MoveWithDown;
    public GameObject AddOnPrefab, particlePrefab;
    public GoogleAnalyticsV4 googleAnalyticsPrefab;
    public Sprite panelLight, panelClassic;
    public GameObject debugConsole, debugPub;
    public Text debugCount, debugLanguageText, debugCustomText;
    public Sprite valid,unvalid;
    public Sprite circle_white, circle_white_light;
    public Font titanFont, notoFont, moltoFont;
    /// <summary>
    /// The arrays Title, PanelParent and ScrollVertical hold one entry per page, and panelView (0
    /// or 1) indexes all three.
    /// </summary>
    public GameObject[] Title = new GameObject[2];
    public GameObject[] PanelParent = new GameObject[2];
    public GameObject[] ScrollVertical = new GameObject[2];
    
    
    /// <summary>
    /// Taken from StaticData.panelMenu in LevelMenuSet and written back in GoToChartMenu, so coming
    /// back from a chart reopens the same page.
    /// </summary>
    [HideInInspector] public int panelView;

    GameObject starImage, questImage, backImage, leftArrowImage, rightArrowImage;
    /// <summary>
    /// Filled with lock-overlay texts in LevelMenuSet and restyled in TextSet, which is why Awake
    /// runs LevelMenuSet first.
    /// </summary>
    List<Text> lockNumber = new List<Text>();
    GameObject[] Panel, Progress, panelTitle, panelDifficulty;
    Image[] panelImage;
    /// <summary>
    /// menuNumber is the page count and panelNumber the panel count; the loops split panels as 14
    /// per page.
    /// </summary>
    private int menuNumber = 2, panelNumber = 28;

    /// <summary>
    /// panelLag is the vertical offset the current page scrolls to on entry so the last opened
    /// chart stays in view; it stays 0 unless SizeSet sets it.
    /// </summary>
    float panelLag, canvasHeight;
    [HideInInspector] public float titleControllerY = 10f;
    [HideInInspector] public bool fingerIsDown;
    /// <summary>
    /// Stays true until AnimationStart finishes and again while the crown plays, so GoToChartMenu
    /// and GoBackToMainMenu ignore taps during those times.
    /// </summary>
    bool gamePaused = true, unlockAd, lockAd; //pause the game when a pop-up is shown or something else
    /// <summary>
    /// startAnim holds CrownRewardAnimation until the entry animation ends; actionDone latches on
    /// the first scene-change request and is never cleared.
    /// </summary>
    bool startAnim, fingerDown, actionDone;
    int debugNumb;

    /// <summary>
    /// LevelMenuSet must run before TextSet because it creates the panel arrays and lockNumber that
    /// TextSet styles.
    /// </summary>
    private void Awake() {
        LevelMenuSet();
        TextSet();
    }
    // Use this for initialization
    private void Start() {
        // The analytics event is sent only when the Analytics singleton exists in this session.
        if (Analytics.instance != null) {
            Analytics.instance.GA("LevelMenu", string.Empty, "", 0);
        }

        StaticData.isMenuScene = true;
        startAnim = true;
        // SizeSet runs before PositionSet because PositionSet reads the menu heights it sets, and
        // AnimationStart reads the panelLag it computes.
        FontSizeSet();
        CheckPoints();
        SizeSet();
        PositionSet();
    }

    /// <summary>
    /// Only the first touch is checked. fingerDown is true for exactly one frame after a touch
    /// begins, while fingerIsDown stays true until that touch ends.
    /// </summary>
    private void Update() {
        if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) {
            fingerDown = true;
            fingerIsDown = true;
        } else if (fingerDown) {
            fingerDown = false;
        }
        if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended) {
            fingerIsDown = false;
        }
    }

    private void LevelMenuSet() {
        panelView = StaticData.panelMenu;

        // With a banner loaded, the banner object is shown and SizeSet later reserves 70 units of
        // height for it.
        if (StaticData.bannerloaded) AdBanner.SetActive(true);

        canvasHeight = canvas.GetComponent<RectTransform>().sizeDelta.y;

        Star.GetComponentInChildren<Text>().text = StaticData._stars_total.ToString();

        Panel = new GameObject[panelNumber];
        Progress = new GameObject[panelNumber];
        panelTitle = new GameObject[panelNumber];
        panelDifficulty = new GameObject[panelNumber];
        panelImage = new Image[panelNumber];

        // stageUnlock is rebuilt each time the scene loads, mapping each locked chart's star
        // threshold to that chart's name.
        StaticData.stageUnlock.Clear();
        Color myColor = new Color();

        // Panels 0 to 13 are children of the first page's parent and panels 14 to 27 of the
        // second, at child index i - 14.
        for (int i = 0; i < panelNumber; i++) {
            if (i < 14) {
                Panel[i] = PanelParent[0].transform.GetChild(i).gameObject;
            } else 
                Panel[i] = PanelParent[1].transform.GetChild(i - 14).gameObject;
            

            Progress[i] = Panel[i].transform.GetChild(3).gameObject;
            panelTitle[i] = Panel[i].transform.GetChild(1).gameObject;
            panelDifficulty[i] = Panel[i].transform.GetChild(2).gameObject;
            panelImage[i] = Panel[i].transform.GetChild(0).GetComponent<Image>();
            panelTitle[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(15, 12);
            panelDifficulty[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(15, -12);

            // First-page charts are never locked. A progress value of 80 means a chart is
            // complete.
            if (i < 14) {
                // A completed chart gets an AddOn overlay with child 0 shown and child 1 hidden,
                // and its progress counter is hidden.
                if (StaticData.chartProgress[i] == 80) {//completed
                    GameObject AddOn = Instantiate(AddOnPrefab, Vector3.zero, Quaternion.identity, Panel[i].transform);
                    AddOn.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    Progress[i].SetActive(false);
                    AddOn.transform.GetChild(1).gameObject.SetActive(false);
                    AddOn.transform.GetChild(0).gameObject.SetActive(true);
                    panelImage[i].sprite = panelClassic;
                    ColorUtility.TryParseHtmlString("#AE8C61FF", out myColor);
                    panelImage[i].color = myColor;

                } else {//started but not completed or nothing
                    // Shows progress as a fraction of 80; for example, 35 levels done gives
                    // "35/80". The lighter panel sprite marks any progress above zero.
                    Progress[i].GetComponentInChildren<Text>().text = StaticData.chartProgress[i] + "/80";
                    if (StaticData.chartProgress[i] > 0) {
                        panelImage[i].sprite = panelLight;
                    } else {
                        panelImage[i].sprite = panelClassic;
                    }
                }
            } else {
                // Each second-page chart needs 120 more stars than the previous one: i = 14 needs
                // 1200, i = 20 needs 1200 + 6 * 120 = 1920, and i = 27 needs 2760.
                int starNumber = 1200 + (i-14) * 120;//chart1:1200 chart2:1320 chart3:1440......

                // A chart locks only when stars are short and it has no progress, so a started
                // chart stays open even below its threshold. Completed charts also enter this
                // branch because they need the same AddOn overlay.
                if ((StaticData._stars_total < starNumber && StaticData.chartProgress[i] == 0) || StaticData.chartProgress[i] == 80) {//locked
                    GameObject AddOn = Instantiate(AddOnPrefab, Vector3.zero, Quaternion.identity, Panel[i].transform);
                    AddOn.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    Progress[i].SetActive(false);
                    //completed
                    if (StaticData.chartProgress[i] == 80) {
                        AddOn.transform.GetChild(1).gameObject.SetActive(false);
                        AddOn.transform.GetChild(0).gameObject.SetActive(true);
                        panelImage[i].sprite = panelClassic;
                        ColorUtility.TryParseHtmlString("#E996F9FF", out myColor);
                        panelImage[i].color = myColor;
                        ColorUtility.TryParseHtmlString("#E57DD580", out myColor);
                        panelTitle[i].GetComponent<Outline>().effectColor = myColor;
                        panelDifficulty[i].GetComponent<Outline>().effectColor = myColor;
                    } else {//locked
                        // A locked chart's overlay shows its star threshold, its button is
                        // disabled so it cannot be opened, and its outlines are switched off. The
                        // ContainsKey check stops a repeat threshold from throwing on Add.
                        lockNumber.Add(AddOn.GetComponentInChildren<Text>());
                        //for text to text : to change locked chart image
                        if(!StaticData.stageUnlock.ContainsKey(starNumber))
                            StaticData.stageUnlock.Add(starNumber, StaticLanguage.stageName[i]);
                        Progress[i].SetActive(false);
                        panelImage[i].sprite = panelClassic;
                        ColorUtility.TryParseHtmlString("#8263FFFF", out myColor);
                        panelImage[i].color = myColor;
                        AddOn.GetComponentInChildren<Text>().text = starNumber.ToString();
                        Panel[i].GetComponentInChildren<Button>().enabled = false;

                        panelTitle[i].GetComponent<Outline>().enabled = false;
                        panelDifficulty[i].GetComponent<Outline>().enabled = false;
                        ColorUtility.TryParseHtmlString("#D2ABCC80", out myColor);
                        // These colour and outline changes reach into the AddOn prefab's own child
                        // hierarchy (child 1, then 0, then child 0 or 2).
                        AddOn.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().color = myColor;
                        AddOn.transform.GetChild(1).transform.GetChild(0).transform.GetChild(2).GetComponent<Outline>().enabled = false;
                    }
                } else {//started but not completed
                    // A second-page chart that is open but not complete uses the same sprite and
                    // progress rules as the first page, plus outline colours on its title,
                    // difficulty and progress texts.
                    if (StaticData.chartProgress[i] > 0) {
                        panelImage[i].sprite = panelLight;
                    } else {
                        panelImage[i].sprite = panelClassic;
                    }
                    Progress[i].GetComponentInChildren<Text>().text = StaticData.chartProgress[i] + "/80";
                    //default
                    ColorUtility.TryParseHtmlString("#673A1892", out myColor);
                    panelTitle[i].GetComponent<Outline>().effectColor = myColor;
                    panelDifficulty[i].GetComponent<Outline>().effectColor = myColor;
                    Progress[i].GetComponentInChildren<Outline>().effectColor = myColor;
                }
            }
        }
        // The arrow, star and back buttons animate through their first child. GoToRight, GoToLeft
        // and CheckArrow read the Button on these children.
        starImage = Star.transform.GetChild(0).gameObject;
        backImage = GoBack.transform.GetChild(0).gameObject;
        leftArrowImage = LeftArrow.transform.GetChild(0).gameObject;
        rightArrowImage = RightArrow.transform.GetChild(0).gameObject;
    }

    /// <summary>
    /// Worked example with canvas height 640 and no banner: ratio = 640 / 400 = 1.6 and mscale =
    /// 0.896. TopMenuY is about 71.1, BottomMenuY about 91.4, and the scroll area about 477.5. With
    /// a banner, the estimated height drops to 570 and BottomMenuY gains 70.
    /// </summary>
    private void SizeSet() {

        float estimatedHeight = canvasHeight;
        float defaultHeight = 400f;

        if (StaticData.bannerloaded) {
            estimatedHeight = estimatedHeight - 70f;
        }

        // With the banner, scaleM rises to 0.625, so the back button shrinks less than the ratio
        // alone would make it.
        float ratio = estimatedHeight / defaultHeight;

        float scaleM = 0.56f;
        if (StaticData.bannerloaded) {
            scaleM = 0.625f;
        }
        float mscale = ratio * scaleM;
        GoBack.GetComponent<RectTransform>().localScale = new Vector3(mscale, mscale, 1);
        // The star counter follows the back button's scale but is capped at 1.1.
        float mscale2 = Mathf.Min(mscale, 1.1f);
        Star.GetComponent<RectTransform>().localScale = new Vector3(mscale2, mscale2, 1);

        float TopMenuY = estimatedHeight * 40f / 360f;
        TopMenu.GetComponent<RectTransform>().sizeDelta = new Vector2(0, TopMenuY);
        // The top menu's background child is 410 wide and 20 taller than the bar itself.
        TopMenu.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(410, TopMenuY + 20f);

        float BottomMenuY = estimatedHeight * 50f / 350f;
        if (StaticData.bannerloaded) {
            BottomMenuY = BottomMenuY + 70f;
        }

        BottomMenu.GetComponent<RectTransform>().sizeDelta = new Vector2(400f, BottomMenuY);

        // This uses the full canvasHeight, so the 70 units taken by the banner come out of the
        // bottom menu's height rather than the scroll area's.
        float ScrollHorizontalY = canvasHeight - TopMenuY - BottomMenuY;
        ScrollHorizontal.GetComponent<RectTransform>().sizeDelta = new Vector2(400f, ScrollHorizontalY);

        for (int i = 0; i < menuNumber; i++) {
            ScrollVertical[i].GetComponent<RectTransform>().sizeDelta = new Vector2(400f, ScrollHorizontalY);
        }
        // Panel scale grows with the ratio up to a cap of 1. For example, ratio 1 gives 0.7375 and
        // ratio 1.6 gives 1.0.
        float mpanelscale = Mathf.Min(0.3f + ratio * 0.4375f, 1f);

        for (int i = 0; i < panelNumber; i++) {
            Panel[i].GetComponent<RectTransform>().localScale = new Vector3(mpanelscale, mpanelscale, 1);
        }

        // panelStarNumber is the opened chart's position within the current page; chart 17 viewed
        // on page 1 gives 3. A value of 6 gives panelLag = 80 * 4 = 320, clamped so it never
        // exceeds the page height minus the visible scroll height.
        int panelStarNumber = StaticData.chartNumber - 14*panelView;
        if ((StaticData.showCrownReward && panelStarNumber > 2) || panelStarNumber > 4) {//SizeDelta(400,560) gap:80
            panelLag = Mathf.Min(80f * (panelStarNumber-2), PanelParent[panelView].GetComponent<RectTransform>().sizeDelta.y - ScrollHorizontalY);
        }
    }

    /// <summary>
    /// Fonts and sizes depend on the language style. Titan keeps size 14 and a title offset of 10,
    /// Noto and Molto use size 15, and the title offset is 7 except for Noto with Arabic.
    /// </summary>
    private void TextSet() {
        Font mfont = StaticLanguage.font;
        int generalFontsize = 14, lockFontSize = 14;
        if (StaticLanguage.styleLanguage == styleLanguageEnum.Titan) {
            titleControllerY = 10f;
        } else if (StaticLanguage.styleLanguage == styleLanguageEnum.Noto) {
            generalFontsize = 15;
            lockFontSize = 15;
            if (StaticLanguage.language != "Arabic")
                titleControllerY = 7f;
            else
                titleControllerY = 10f;
        } else if (StaticLanguage.styleLanguage == styleLanguageEnum.Molto) {
            generalFontsize = 15;
            lockFontSize = 15;
            titleControllerY = 7f;
        }
        Title[0].GetComponent<Text>().text = StaticLanguage.stageTitle[0];
        Title[1].GetComponent<Text>().text = StaticLanguage.stageTitle[1];
        // Arabic titles are centred at the top, while other languages keep the alignment set on
        // the Text components.
        if (StaticLanguage.language == "Arabic") {
            Title[0].GetComponent<Text>().alignment = TextAnchor.UpperCenter;
            Title[1].GetComponent<Text>().alignment = TextAnchor.UpperCenter;
        }
       
        Title[0].GetComponent<Text>().font = mfont;
        Title[1].GetComponent<Text>().font = mfont;
        for (int i = 0; i < panelNumber; i++) {
            panelTitle[i].GetComponent<Text>().text = StaticLanguage.stageName[i];
            panelDifficulty[i].GetComponent<Text>().text = StaticLanguage.stageDifficulty[i];
            panelTitle[i].GetComponent<Text>().font = mfont;
            panelDifficulty[i].GetComponent<Text>().font = mfont;
            // Inactive children are included because LevelMenuSet may have already deactivated a
            // panel's progress object.
            Progress[i].GetComponentInChildren<Text>(true).font = mfont;
            Progress[i].GetComponentInChildren<Text>(true).fontSize = lockFontSize;
        }
        Star.GetComponentInChildren<Text>().font = mfont;
        // Lock overlays exist only for the second-page charts that LevelMenuSet found locked, so
        // this loop may run zero times.
        for (int i = 0;i< lockNumber.Count; i++) {
            lockNumber[i].font = mfont;
            lockNumber[i].fontSize = generalFontsize;
        }
    }

    /// <summary>
    /// Both page titles share the size fitted to the longer title so they match. Panel titles and
    /// difficulties each get one size, fitted to the longest string measured against panel 0's Text
    /// components.
    /// </summary>
    private void FontSizeSet() {
        int titleFontSize = 0;
        if (StaticLanguage.stageTitle[0].Length > StaticLanguage.stageTitle[1].Length) {
            titleFontSize = StaticLanguage.SetFontSize(StaticLanguage.stageTitle[0], Title[0].GetComponent<Text>(), 1);
        } else {
            titleFontSize = StaticLanguage.SetFontSize(StaticLanguage.stageTitle[1], Title[1].GetComponent<Text>(), 1);
        }
        Title[0].GetComponent<Text>().fontSize = titleFontSize;
        Title[1].GetComponent<Text>().fontSize = titleFontSize;
        StaticLanguage.titleFontSize = titleFontSize;

        // Scanning starts from index 0's lengths and the loop begins at 1, and only strictly
        // longer strings replace the maximum, so ties keep the earlier index.
        int titleLength = StaticLanguage.stageName[0].Length, infoLength = StaticLanguage.stageDifficulty[0].Length, titleLengthMax = 0, infoLengthMax = 0;
        for (int i = 1; i < panelNumber; i++) {
            if (StaticLanguage.stageName[i].Length > titleLength) {
                titleLength = StaticLanguage.stageName[i].Length;
                titleLengthMax = i;
            }
            if (StaticLanguage.stageDifficulty[i].Length > infoLength) {
                infoLength = StaticLanguage.stageDifficulty[i].Length;
                infoLengthMax = i;
            }
        }

        int pTitleSize = StaticLanguage.SetFontSize(StaticLanguage.stageName[titleLengthMax], panelTitle[0].GetComponent<Text>(), 1);
        int pInfoSize = StaticLanguage.SetFontSize(StaticLanguage.stageDifficulty[infoLengthMax], panelDifficulty[0].GetComponent<Text>(), 1);

        // Keeps the difficulty size at most 80% of the title size, then raises it to at least 12.
        // For example, with a title size of 14 the loop stops at 11 (11 ≤ 11.2), and the floor
        // then lifts it to 12.
        while (pInfoSize > pTitleSize * 0.8f) {
            pInfoSize--;
        }

        pInfoSize = Mathf.Max(pInfoSize, 12);

        for (int i = 0; i < panelNumber; i++) {
            panelTitle[i].GetComponent<Text>().fontSize = pTitleSize;
            panelDifficulty[i].GetComponent<Text>().fontSize = pInfoSize;
        }
    }

    /// <summary>
    /// Sets the start state that AnimationStart animates from. Star and arrows start at scale zero,
    /// and the current page is flattened to scale (1, 0, 0) and raised to y 1250. Both controllers
    /// sit at x = 200 - 400 * panelView, which is 200 for page 0 and -200 for page 1.
    /// </summary>
    private void PositionSet() {

        starImage.GetComponent<RectTransform>().localScale = Vector3.zero;
        leftArrowImage.GetComponent<RectTransform>().localScale = Vector3.zero;
        rightArrowImage.GetComponent<RectTransform>().localScale = Vector3.zero;

        PanelController.GetComponent<RectTransform>().anchoredPosition = new Vector2(200f - panelView * 400, 0);
        TitleController.GetComponent<RectTransform>().anchoredPosition = new Vector2(200f - panelView * 400, titleControllerY);

        PanelParent[panelView].GetComponent<RectTransform>().localScale = new Vector3(1, 0, 0);
        PanelParent[panelView].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 1250);
        ScrollHorizontal.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -TopMenu.GetComponent<RectTransform>().sizeDelta.y);

        // Coming from MainMenu or Board, the top and bottom menus start just off-screen at their
        // own heights (the top one 20 higher) and slide in. From any other scene, the page title
        // is hidden and the page dots start at scale zero.
        if (StaticData.previousScene == "MainMenu" || StaticData.previousScene == "Board") {
            backImage.GetComponent<RectTransform>().localScale = Vector3.zero;
            BottomMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -BottomMenu.GetComponent<RectTransform>().sizeDelta.y);
            TopMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, TopMenu.GetComponent<RectTransform>().sizeDelta.y + 20f);

            if (StaticData.showCrownReward) {// crown animation
                ShadowBG.SetActive(false);
                // StaticData.chartNumber is the full 0 to 27 chart index here. The crown starts
                // enlarged at (195, -50) with its shadow off, and CrownRewardAnimation flies it
                // into place.
                GameObject CrownHolder = Panel[StaticData.chartNumber].transform.GetChild(4).transform.GetChild(0).gameObject;
                CrownHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(195, -50);
                CrownHolder.transform.GetChild(0).GetComponent<RectTransform>().localScale = new Vector3(2, 2, 2);
                CrownHolder.GetComponentInChildren<Shadow>().enabled = false;
                StartCoroutine(CrownRewardAnimation(CrownHolder));
            }
        } else {
            Title[panelView].SetActive(false);
            Point1.GetComponent<RectTransform>().localScale = Vector3.zero;
            Point2.GetComponent<RectTransform>().localScale = Vector3.zero;
        }

        // comingSoon is reset each time this menu is entered.
        StaticData.comingSoon = false;

        StartCoroutine(AnimationStart());
    }

    /// <summary>
    /// Timeline: after 0.3 s the star grows over 0.4 s and the page grows and drops into place over
    /// 0.6 s; 0.4 s later the arrow toward the other page appears. Input unlocks only at the end.
    /// </summary>
    private IEnumerator AnimationStart() {

        yield return new WaitForSeconds(0.3f);

        float delay = 0.4f;

        StartCoroutine(StaticMove.ChangeUIObjectScale(starImage, 1, MoveWithBounce, delay, false));

        StartCoroutine(ChangePanelScale(PanelParent[panelView], 1, MoveWithBounce, delay + 0.2f));

        if (panelLag == 0)
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(PanelParent[panelView], Vector2.zero, MoveWithBounce, delay + 0.2f));
        else {
            // When the page must land at the panelLag offset, scroll inertia is off during the
            // move and turned back on after the 0.4 s wait.
            ScrollVertical[panelView].GetComponent<ScrollRect>().inertia = false;
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(PanelParent[panelView], new Vector2(0, panelLag), MoveClassic, delay + 0.2f));
        }

        if (StaticData.previousScene == "MainMenu" || StaticData.previousScene == "Board") {

            StartCoroutine(StaticMove.ChangeUIObjectScale(backImage, 1, MoveWithBounce, delay, false));
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(BottomMenu, Vector2.zero, MoveWithBounce, delay));
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(TopMenu, Vector2.zero, MoveWithBounce, delay));
            if (StaticData.showCrownReward) {
                StartCoroutine(StaticMove.ChangeUIObjectOpacity(ShadowBG, true, 0.5f, delay));
            }

        } else {
            StartCoroutine(StaticMove.ChangeUITextOpacity(Title[panelView], true, 1, delay));
            StartCoroutine(StaticMove.ChangeUIObjectScale(Point1, 1, MoveWithBounce, delay, false));
            StartCoroutine(StaticMove.ChangeUIObjectScale(Point2, 1, MoveWithBounce, delay, false));
        }

        yield return new WaitForSeconds(delay);
        if (panelLag != 0)
            ScrollVertical[panelView].GetComponent<ScrollRect>().inertia = true;

        // Page 0 shows only the right arrow and page 1 only the left, matching CheckArrow.
        if (panelView == 0)
            StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 1, MoveWithBounce, delay, false));
        else
            StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 1, MoveWithBounce, delay, false));

        // Clearing startAnim releases CrownRewardAnimation. Setting previousScene to LevelMenu
        // means a reload of this scene takes the title-and-dots path, and chartNumber returns to
        // 0.
        gamePaused = false;
        startAnim = false;
        StaticData.previousScene = "LevelMenu";
        StaticData.chartNumber = 0;
    }

    /// <summary>
    /// The sound plays at once, but the motion waits until the entry animation ends. Input stays
    /// paused for the 1 s flight, during which the icon shrinks from 2 back to 1 and a particle
    /// emitter runs behind it. A star burst and the restored shadow finish it, and clearing
    /// showCrownReward stops it from playing on the next visit.
    /// </summary>
    IEnumerator CrownRewardAnimation(GameObject Crown) {

        PlaySound("crownmenu");

        while (startAnim) {
            yield return null;
        }

        gamePaused = true;
        float delay = 1f;
        Vector2 targetPos = new Vector2(5, 2);
        StartCoroutine(StaticMove.MoveUIObjectFromAToBWithTwoCurves(Crown, targetPos, MoveClassic, MoveWithDown, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(Crown.transform.GetChild(0).gameObject, 1, MoveClassic, delay, false));
        GameObject particle = Instantiate(particlePrefab, Vector3.zero, Quaternion.identity, Crown.transform);
        particle.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        particle.transform.SetAsFirstSibling();
        particle.GetComponent<ParticleUI>().PrepareConstantEmitter(50, 1.5f);
        // The emitter is prepared in one frame and started only after the end of that frame.
        yield return new WaitForEndOfFrame();
        StartCoroutine(particle.GetComponent<ParticleUI>().ConstantEmitter(50, 1.5f, 1.5f));
        yield return new WaitForSeconds(delay);
        PlaySound("ding");
        GameObject particle2 = Instantiate(particlePrefab, Vector3.zero, Quaternion.identity, Crown.transform);
        particle2.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        particle2.transform.SetAsFirstSibling();
        particle2.GetComponent<ParticleUI>().StarsBurstEmitter(3, 50);
        yield return new WaitForSeconds(0.1f);
        Crown.GetComponentInChildren<Shadow>().enabled = true;
        StaticData.showCrownReward = false;
        gamePaused = false;
    }

    /// <summary>
    /// Animates the y and z scale from the current y scale to target_scale along the curve over s
    /// seconds, with x fixed at 1 so the page unfolds vertically. For example, going from 0 to 1
    /// over 0.6 s gives ac.Evaluate(0.5) at t = 0.3. The last assignment lands exactly on the
    /// target after the loop.
    /// </summary>
    private IEnumerator ChangePanelScale(GameObject target, float target_scale, AnimationCurve ac, float s) {
        RectTransform rect = target.GetComponent<RectTransform>();
        float initScale = rect.localScale.y;
        float scale = initScale;
        float path = target_scale - initScale;

        float t = 0;
        while (t <= s) {
            scale = initScale + path * ac.Evaluate(t / s);
            rect.localScale = new Vector3(1, scale, scale);
            t += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        //set to final scale
        rect.localScale = new Vector3(1, target_scale, target_scale);
    }

    /// <summary>
    /// Both arrows are disabled before MovePanel shifts the list one 400-unit page. panelView is
    /// incremented without a bound, relying on the right arrow showing only on page 0.
    /// </summary>
    public void GoToRight() {
        PlaySound("switch");
        leftArrowImage.GetComponent<Button>().enabled = false;
        rightArrowImage.GetComponent<Button>().enabled = false;
        StartCoroutine(ScrollHorizontal.GetComponent<ScrollHorizontalManager>().MovePanel(-400));
        panelView++;
        CheckPoints();
        StartCoroutine(CheckArrow());
    }

    public void GoToLeft() {
        PlaySound("switch");
        leftArrowImage.GetComponent<Button>().enabled = false;
        rightArrowImage.GetComponent<Button>().enabled = false;
        StartCoroutine(ScrollHorizontal.GetComponent<ScrollHorizontalManager>().MovePanel(400));
        panelView--;
        CheckPoints();
        StartCoroutine(CheckArrow());
    }

    /// <summary>
    /// The current page's dot gets the light sprite in white, and the other dot gets the plain
    /// sprite with the tint colour.
    /// </summary>
    public void CheckPoints() {
        Color myColor = new Color();
        ColorUtility.TryParseHtmlString("#E57DD5CC", out myColor);
        if (panelView == 0) {
            Point1.GetComponent<Image>().sprite = circle_white_light;
            Point1.GetComponent<Image>().color = Color.white;
            Point2.GetComponent<Image>().sprite = circle_white;
            Point2.GetComponent<Image>().color = myColor;
        } else {
            Point2.GetComponent<Image>().sprite = circle_white_light;
            Point2.GetComponent<Image>().color = Color.white;
            Point1.GetComponent<Image>().sprite = circle_white;
            Point1.GetComponent<Image>().color = myColor;
        }
    }

    /// <summary>
    /// An arrow counts as visible when its x scale is non-zero. The arrow that no longer applies
    /// shrinks at once, and the missing one grows in only after a 0.5 s wait.
    /// </summary>
    public IEnumerator CheckArrow() {
        bool leftIs = true, rightIs = true;
        if (leftArrowImage.GetComponent<RectTransform>().localScale.x == 0) {
            leftIs = false;
        }

        if (rightArrowImage.GetComponent<RectTransform>().localScale.x == 0) {
            rightIs = false;
        }

        float delay = 0.2f;
        if (panelView == 0) {
            if (leftIs)
                StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 0, LeaveWithBounce, delay, false));

            if (!rightIs) {
                yield return new WaitForSeconds(0.5f);
                StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 1, MoveWithBounce, delay, false));
            }

        } else if (panelView == 1) {
            if (rightIs)
                StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 0, LeaveWithBounce, delay, false));

            if (!leftIs) {
                yield return new WaitForSeconds(0.5f);
                StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 1, MoveWithBounce, delay, false));
            }
        }
    }
    
    /// <summary>
    /// Ignored while paused or once any scene change has begun. Storing panelView in panelMenu
    /// makes the return trip reopen this page.
    /// </summary>
    public void GoToChartMenu(int chartNumber) {
        if (gamePaused || actionDone) return;
        actionDone = true;
        
        StaticData.chartNumber = chartNumber;
        StaticData.panelName = StaticLanguage.stageName[chartNumber];

        if (!PlayerPrefs.HasKey("new") && chartNumber < 14) {
            chartNumber = StaticData.old_order[StaticData.chartNumber];
        }
        StaticData.panelMenu = panelView;
        PlaySound("start");
        StartCoroutine(LoadChartScene());
    }
    public void GoBackToMainMenu() {
        if (gamePaused || actionDone) return;
        actionDone = true;
        PlaySound("back");
        StartCoroutine(LoadMainScene());
    }

    /// <summary>
    /// Reverses the entry: the page collapses and rises over 0.6 s, and 0.2 s later the arrows,
    /// star, title and dots shrink over 0.4 s. An interstitial is requested, if an AdManager
    /// exists, just before ChartMenu loads, and the top and bottom menus are left in place.
    /// </summary>
    private IEnumerator LoadChartScene() {
        yield return new WaitForSeconds(0.3f);
        float delay = 0.4f;

        StartCoroutine(ChangePanelScale(PanelParent[panelView], 0, LeaveWithBounce, delay + 0.2f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(PanelParent[panelView], new Vector2(0, 1250), LeaveWithBounce, delay + 0.2f));

        yield return new WaitForSeconds(0.2f);

        StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 0, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 0, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(starImage, 0, LeaveWithBounce, delay, false));

        StartCoroutine(StaticMove.ChangeUITextOpacity(Title[panelView], false, 0, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(Point1, 0, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(Point2, 0, LeaveWithBounce, delay, false));

        yield return new WaitForSeconds(delay);

        if (AdManager.instance != null) {
            AdManager.instance.ShowStartInterstitial();
        }

         SceneManager.LoadScene("ChartMenu");

        

    }
    /// <summary>
    /// Like LoadChartScene, but it also hides the back button and slides both menus to the same
    /// off-screen positions PositionSet uses. The title and dots are not animated, and no
    /// interstitial is shown.
    /// </summary>
    private IEnumerator LoadMainScene() {
        yield return new WaitForSeconds(0.3f);
        float delay = 0.4f;

        StartCoroutine(ChangePanelScale(PanelParent[panelView], 0, LeaveWithBounce, delay + 0.2f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(PanelParent[panelView], new Vector2(0, 1250), LeaveWithBounce, delay + 0.2f));

        yield return new WaitForSeconds(0.2f);

        StartCoroutine(StaticMove.ChangeUIObjectScale(leftArrowImage, 0, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(rightArrowImage, 0, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(starImage, 0, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(backImage, 0, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(BottomMenu, new Vector2(0, -BottomMenu.GetComponent<RectTransform>().sizeDelta.y), LeaveWithBounce, delay));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(TopMenu, new Vector2(0, TopMenu.GetComponent<RectTransform>().sizeDelta.y + 20f), LeaveWithBounce, delay));

        yield return new WaitForSeconds(delay);

        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// Does nothing when no SoundManager instance exists.
    /// </summary>
    public void PlaySound(string sound) {
        if (SoundManager.instance == null) return;
        SoundManager.instance.PlaySound(sound, 1f);
    }

    /// <summary>
    /// The console opens only from the tenth call on. The counter is reset only by
    /// CloseDebugConsole.
    /// </summary>
    public void OpenDebugConsole() {
        debugNumb++;

        if (debugNumb < 10) return;

        debugConsole.SetActive(true);
        debugCount.text = StaticData._stars_total.ToString();
        debugLanguageText.text = StaticLanguage.language;
        debugCustomText.text = TitleController.GetComponent<RectTransform>().anchoredPosition.y.ToString();

        if (StaticData.bannerloaded)
            debugPub.GetComponentInChildren<Text>().text = "enlever pub";
    }

    /// <summary>
    /// Adds 50 stars to the shared total only; new locks and unlocks appear after CloseDebugConsole
    /// reloads the scene.
    /// </summary>
    public void AddStar() {
        StaticData._stars_total = StaticData._stars_total + 50;
        debugCount.text = StaticData._stars_total.ToString();
    }

    /// <summary>
    /// Steps to the next entry in languageList and wraps from the last to index 0 through index =
    /// -1. For example, with 3 languages and the current one at 2, the result is entry 0. If the
    /// current language is not found, index stays 0 and entry 1 is chosen.
    /// </summary>
    public void ChangeLanguage() {
        string language = StaticLanguage.language;
        int index = 0;
        for (int i = 0; i < StaticLanguage.languageList.Length; i++) {
            if (language == StaticLanguage.languageList[i]) {
                index = i;
                if (index + 1 == StaticLanguage.languageList.Length) {
                    index = -1;
                }
                break;
            }
        }
        language = StaticLanguage.languageList[index + 1];

        debugLanguageText.text = language;
        StaticLanguage.SetTexts(language);

        PlayerPrefs.SetString("language", language);
        StaticLanguage.language = language;

        // The font style is picked by list membership: the default list gives Titan, the Noto list
        // gives Noto, and anything else gives Molto.
        for (int i = 0; i < StaticLanguage.languageDefaultList.Length; i++) {
            if (StaticLanguage.languageDefaultList[i] == language) {
                StaticLanguage.styleLanguage = styleLanguageEnum.Titan;
                StaticLanguage.font = titanFont;
                return;
            }
        }

        for (int i = 0; i < StaticLanguage.languageNotoList.Length; i++) {
            if (StaticLanguage.languageNotoList[i] == language) {
                StaticLanguage.styleLanguage = styleLanguageEnum.Noto;
                StaticLanguage.font = notoFont;
                return;
            }
        }

        StaticLanguage.styleLanguage = styleLanguageEnum.Molto;
        StaticLanguage.font = moltoFont;

    }

    /// <summary>
    /// Reloading LevelMenu reruns Awake, so changes to language, fonts, stars and the banner show
    /// up.
    /// </summary>
    public void CloseDebugConsole() {
        debugNumb = 0;
        debugConsole.SetActive(false);
        SceneManager.LoadScene("LevelMenu");
    }

    /// <summary>
    /// Switches the banner state and the level counters together. Turning it off zeroes
    /// _levels_total and the first chart's progress, while turning it on raises both to at least
    /// 30. The flags record the change for SaveDebugChanges.
    /// </summary>
    public void ToggleAd() { 
        if (StaticData.bannerloaded) {
            StaticData._levels_total = 0;
            StaticData.chartProgress[0] = 0;
            StaticData.bannerloaded = false;
            lockAd = true;
        } else {
            if(StaticData._levels_total < 30) StaticData._levels_total = 30;
            if(StaticData.chartProgress[0] < 30) StaticData.chartProgress[0] = 30;
            StaticData.bannerloaded = true;
            unlockAd = true;
        }
        debugPub.transform.GetChild(1).GetComponent<Image>().sprite = valid;
    }
    
    /// <summary>
    /// Starts from the saved JSON if one exists, otherwise from the template, then writes the star
    /// total into "s". The first chart's progress goes under "l" as "b0".
    /// </summary>
    public void SaveDebugChanges() {
        string tutorial = "{\"c\":0,\"l\":{},\"s\":0,\"se\":0,\"dse\":0}";
        SimpleJSON.JSONNode ne = SimpleJSON.JSON.Parse(tutorial);

        if (PlayerPrefs.HasKey("json_save")) {
            ne = SimpleJSON.JSON.Parse(PlayerPrefs.GetString("json_save"));
        }

        ne["s"].AsInt = StaticData._stars_total;
       

        // When both flags are set, unlockAd wins. Its values are written only when they are
        // exactly 30, so a count that was already above 30 is not saved.
        if (unlockAd) {
            if (StaticData.chartProgress[0] == 30) {
                ne["l"]["b"+0.ToString()].AsInt = 30;
            }
            if (StaticData._levels_total == 30) {
                PlayerPrefs.SetInt("levels", StaticData._levels_total);
            }
        } else if (lockAd) {
            ne["l"]["b" + 0.ToString()].AsInt = 0;
            PlayerPrefs.SetInt("levels", StaticData._levels_total);
        }
        PlayerPrefs.SetString("json_save", ne.ToString());
    }
    
}
