using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using UnityEngine.SceneManagement;

/// <summary>
/// Manage the link betweeen the game, the UI and all the managers in the scene
/// </summary>
public class BoardManager : MonoBehaviour
{
    /// <summary>
    /// references
    /// </summary>
    public GameManager gm;
    public TutorialManager tm;
    public GameObject BottomMenu;
    public GameObject Level;
    public GameObject ButtonReset;
    public GameObject ButtonHint;
    public GameObject ButtonSettings;
    public GameObject ButtonMenu;
    public GameObject TimerContainer;
    public GameObject TimeBody;
    public GameObject MoveContainer;
    public GameObject BlackBG;
    public GameObject blackImage;
    public GameObject AdBanner;
    public GameObject settingsContainer;
    public GameObject settingsBody;
    public GameObject settingsBG;
    public GameObject winContainer;
    public GameObject winBody;
    public GameObject winBG;
    public GameObject winTextContainer;
    public GameObject winCrown;
    public GameObject continueBtn;
    public GameObject comingSoonContainer;
    public GameObject tutoFirstContainer;
    public GameObject tutoFirstBG;
    public GameObject tutoFirstBody;
    public GameObject rewardContainer;
    public GameObject rewardBody;
    public GameObject rewardBG;
    public GameObject rateUsContainer;
    public GameObject rateUsBG;
    public GameObject rateUsBody;
    public GameObject rateUsButton;
    public GameObject rateUsStars;
    public GameObject afterRateContainer;
    public GameObject afterRateBG;
    public GameObject afterRateBody;
    public GameObject UnlockContainer;
    public GameObject hintImage;
    public GameObject hintSlider;
    public GameObject hintBulb;
    public GameObject hintCounter;
    public GameObject DebugContainer;
    public Image hintBulbShine;
    public Image hintBgShine;
    public GameObject musicButton;
    public GameObject soundButton;
    public GameObject tutorialButton;
    public Text moveText;
    public Text hintText;
    public Text minuteText;
    public Text secondText;
    public Text pointsText;
    public Text unlockText;
    public Text winTitleText;
    public Text winSentenceText1;
    public Text winSentenceText2;
    public Text continueText;
    public Text hintTitleText;
    public Text moveTitleText;
    public Text optionsTitleText;
    public Text soundText;
    public Text musicText;
    public Text tutorialText;
    public Text rewardText;
    public Text tutorialFirstTitleText;
    public Text skipText;
    public Text watchText;
    public Text unlockTitleText;
    public Text rateUsTitleText;
    public Text rateUsText;
    public Text rateUsButtonText;
    public Text rateUsThanksText;
    public AnimationCurve MoveWithBounce;
    public AnimationCurve LeaveWithBounce;
    public AnimationCurve StarWinSmash;
    public GameObject[] winStars;
    public GameObject bigShinyStar;
    public Text winPercent;
    public GameObject particlePrefab;
    public Sprite BG_menu, BG_board;
    public Sprite blueButton;
    public Sprite purpleButton;
    public Sprite bulb_locked;
    public Sprite bulb_unlocked;
    public Sprite starFull;
    public Sprite starEmpty;

    /// <summary>
    /// canvas Width and Height
    /// </summary>
    [HideInInspector]
    public float canvasWidth, canvasHeight;

    /// <summary>
    /// is true while the game is paused
    /// </summary>
    [HideInInspector]
    public bool gamePaused;

    /// <summary>
    /// private references to buttons(gameObject) in the chart
    /// </summary>
    GameObject resetImage;
    GameObject hintBody;
    GameObject settingsImage;
    GameObject menuImage;
    GameObject levelImage;
    GameObject blackBGMask;

    /// <summary>
    /// private references to reward screen elements
    /// selected texts
    /// </summary>
    Text hintCounterText;
    Text levelText;

    /// <summary>
    /// private variable to store coefficients per block
    /// use to calculate stars given after a win
    /// </summary>
    private float[] scoreCoeff = { 3f, 2.2f, 1.6f, 1.1f, 0.8f, 0.6f, 0.51f, 0.45f, 0.42f, 0.4f, 0.39f };

    /// <summary>
    /// int private references to the chosen :
    /// - level in the scene
    /// - chart from which the level is from
    /// - buttons scale in the chart
    /// </summary>
    int level, chart;
    float buttonScale;

    /// <summary>
    /// private variable that store the value of a stopwatch
    /// </summary>
    float timer;
    float hintTimer;
    bool sendToOurPage;

    /// <summary>
    /// is true when the crown unlock screen appears 
    /// and when a new level unlock screen appears
    /// </summary>
    private bool showUnlockPopUp;

    /// <summary>
    /// boolean use to check :
    /// - if the continue button have already been pressed
    /// - if the pop up animation is over
    /// - if the game has started
    /// - if the game has win
    /// </summary>
    private bool continued;
    private bool popUpAnim;
    private bool start;
    private bool won;

    /// <summary>
    /// private texts use for analytics
    /// </summary>
    private string gaLevel = string.Empty;
    private string gaChart = string.Empty;

    /// <summary>
    /// Awake is called on instantiation
    /// </summary>
    private void Awake()
    {
        // select canvasWidth and canvasHeight
        canvasWidth = gameObject.GetComponent<RectTransform>().sizeDelta.x;
        canvasHeight = GetComponent<RectTransform>().sizeDelta.y;

        // set up name to display in GA (level of the board)
        chart = StaticData.chartNumber;
        // Level index within its chart, since each chart holds 80 levels. For example, a chosen
        // level of 165 in chart 2 gives level 5, shown as "06".
        level = StaticData._chosen_level - (80 * chart);
        // handle different order in debug scene
        if (!PlayerPrefs.HasKey("new") && chart < 14)
        {
            // Without the "new" preference the chart is mapped through old_order, so the level
            // offset has to use the mapped chart too. Otherwise the local index would not match
            // the chart actually loaded.
            level = StaticData._chosen_level - (80 * StaticData.old_order[chart]);
        }

        // The level and chart numbers shown to players and sent to analytics are 1-based and
        // padded to two digits, so level 5 becomes "06".
        if (level + 1 < 10)
        {
            gaLevel = "0" + (level + 1);
        }
        else
        {
            gaLevel = "" + (level + 1);
        }
        if (chart + 1 < 10)
        {
            gaChart = "0" + (chart + 1);
        }
        else
        {
            gaChart = "" + (chart + 1);
        }
        // handle different order in debug scene
        if (!PlayerPrefs.HasKey("new") && chart < 14)
        {
            // This overrides the gaChart set just above, so analytics names the chart through the
            // same old_order mapping that LoadLevel uses.
            int i = StaticData.old_order[chart];
            if (i + 1 < 10)
            {
                gaChart = "0" + (i + 1);
            }
            else
            {
                gaChart = "" + (i + 1);
            }
        }

        // get children references
        levelImage = Level.transform.GetChild(0).gameObject;
        settingsImage = ButtonSettings.transform.GetChild(0).gameObject;
        menuImage = ButtonMenu.transform.GetChild(0).gameObject;
        hintBody = ButtonHint.transform.GetChild(0).gameObject;
        resetImage = ButtonReset.transform.GetChild(0).gameObject;
        blackBGMask = BlackBG.transform.GetChild(0).gameObject;
        hintCounterText = hintCounter.GetComponent<Text>();
        levelText = Level.GetComponentInChildren<Text>();

        //texts :
        // - sets language stuff
        TextSet();
    }

    /// <summary>
    ///  Start is called on the frame when the script is enabled
    /// </summary>
    private void Start()
    {
        // Input and the timers stay blocked until AnimationStart finishes, or until a first popup
        // is closed.
        gamePaused = true;

        if (Analytics.instance != null)
        {
            Analytics.instance.GA("Level " + gaChart + "-" + gaLevel, string.Empty, string.Empty, 0);
        }

        // The buttons pop in only when coming from the menu scene. A reload after a win keeps them
        // visible.
        if (StaticData.isMenuScene)
        {
            StaticData.isMenuScene = false;
            StaticData.onTheRoadAgain = false;
            start = true;
        }
        BuildScene();

        // waiting one frame to wait the ui to be done
        // before changing fonts attributes
        StartCoroutine(WaitForFontSet());
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        // The play timer and the hint shine clock both stop while any popup is open.
        if (!gamePaused)
        {
            timer += Time.deltaTime;
            if (!StaticData.hintUnlocked)
            {
                hintTimer += Time.deltaTime;
                // The first shine comes after 25 s of play. HintShining then sets hintTimer to 15,
                // so later shines come about every 10 s plus the length of the pulse.
                if (hintTimer > 25f)
                {
                    MakeTheHintShine();
                }
            }
        }
    }

    /// <summary>
    /// sets up the different appereances in the scene
    /// </summary>
    private void BuildScene()
    {
        // set the banner location
        if (StaticData.bannerloaded) { AdBanner.SetActive(true); }

        // get the pause menu 
        GetComponent<CorePauseMenu>().BuildTargetPauseMenu();

        // prepare black images scale
        if (start)
        {
            // set menu images scale to 0
            settingsImage.GetComponent<RectTransform>().localScale = Vector3.zero;
            hintBody.GetComponent<RectTransform>().localScale = Vector3.zero;
            resetImage.GetComponent<RectTransform>().localScale = Vector3.zero;
            menuImage.GetComponent<RectTransform>().localScale = Vector3.zero;
            levelImage.GetComponent<RectTransform>().localScale = Vector3.zero;
            blackBGMask.GetComponent<RectTransform>().sizeDelta = new Vector2(400, canvasHeight);
        }
        else
        {
            // On a reload, the mask height stored by SizePositionSet for the previous board is
            // reused.
            blackBGMask.GetComponent<RectTransform>().sizeDelta = new Vector2(400, StaticData._height_mask);
        }
        BlackBG.SetActive(true);

        // handle hint counter image
        if (StaticData.hintUnlocked)
        {
            hintCounter.SetActive(true);
            hintCounterText.text = HintManager.instance.hintLeft.ToString();
            StartCoroutine(HintTimerRunning());
        }

        // launch the ui pop up animation
        StartCoroutine(AnimationStart());

        if (AdManager.instance != null)
        {
            AdManager.instance.RequestEndGameInterstitial();
        }
    }

    /// <summary>
    /// launch the pop up animations of the buttons and the black bg blur
    /// </summary>
    IEnumerator AnimationStart()
    {
        // little wait to wait for the game to provide the good screen ratio
        yield return new WaitForSeconds(0.1f);

        // setting up the delay
        // from blurrd to clear bg
        float delay = 0.6f;
        StartCoroutine(StaticMove.ChangeUIAlphaOpacity(BlackBG, false, 0f, delay));

        yield return new WaitForSeconds(0.3f);
        delay = 0.4f;

        // check if pop up animation of the ui buttons is nessecary
        if (start && !StaticData.comingSoon)
        {
            // show buttons
            StartCoroutine(StaticMove.ChangeUIObjectScale(settingsImage, buttonScale, MoveWithBounce, delay));
            StartCoroutine(StaticMove.ChangeUIObjectScale(resetImage, buttonScale, MoveWithBounce, delay));
            StartCoroutine(StaticMove.ChangeUIObjectScale(hintBody, buttonScale, MoveWithBounce, delay));
            StartCoroutine(StaticMove.ChangeUIObjectScale(menuImage, buttonScale, MoveWithBounce, delay));
            StartCoroutine(StaticMove.ChangeUIObjectScale(levelImage, buttonScale, MoveWithBounce, delay));
            StaticData.previousScene = "Board";
        }
        // in chart 5, show coming soon pop up instead
        else if (StaticData.comingSoon)
        {
            comingSoonContainer.GetComponent<RectTransform>().localScale = Vector3.zero;
            comingSoonContainer.SetActive(true);
            StartCoroutine(StaticMove.ChangeUIObjectScale(comingSoonContainer, 1f, MoveWithBounce, delay));
            StartCoroutine(StaticMove.ChangeUIObjectScale(menuImage, 1f, MoveWithBounce, delay));
        }

        yield return new WaitForSeconds(delay);

        // update top black overlay for next levels
        blackBGMask.GetComponent<RectTransform>().sizeDelta = new Vector2(400, StaticData._height_mask);

        // if the first tuto has to be shown : show it
        // else if rate us pop up has to be shown : show it
        // else can start to play
        if (StaticData.showFirstTuto)
        {
            ShowFirstTuto();
        }
        else if (StaticData.showRateUs)
        {
            OpenRateUsPopUp();
        }
        else
        {
            gamePaused = false;
        }
    }

    /// <summary>
    /// moves the pause button and adapt its size 
    /// to the screen resolution
    /// </summary>
    public void SizePositionSet(float bottom, float top)
    {
        // bottom menu
        float bannerHeight = 0f;
        if (StaticData.bannerloaded)
        {
            bannerHeight = 70f;
        }

        // The bottom panel height is capped at 53. Example: with bottom 80, canvas 720 by 400 and
        // no banner, 80 - 1.8 * 12 = 58.4, which is capped to 53.
        float panelHeight = Mathf.Min(bottom - ((canvasHeight - bannerHeight) / canvasWidth) * 12f, 53f);
        float paddHeight = canvasHeight * 0.01125f;
        float bottomHeight = bannerHeight + panelHeight * 0.5f + paddHeight;
        BottomMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, bottomHeight);
        // The button scale is the panel height over the menu button's native width, so all four
        // buttons match the panel.
        buttonScale = panelHeight / menuImage.GetComponent<RectTransform>().sizeDelta.x;
        resetImage.GetComponent<RectTransform>().localScale = new Vector3(buttonScale, buttonScale, 1f);
        hintBody.GetComponent<RectTransform>().localScale = new Vector3(buttonScale, buttonScale, 1f);
        settingsImage.GetComponent<RectTransform>().localScale = new Vector3(buttonScale, buttonScale, 1f);
        menuImage.GetComponent<RectTransform>().localScale = new Vector3(buttonScale, buttonScale, 1f);

        Level.GetComponent<RectTransform>().sizeDelta = new Vector2(175f, top);

        // popup bodies resize
        float scale = Mathf.Min(0.56f * (canvasHeight / 400f), 1f);
        winBody.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);
        settingsBody.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);
        rewardBody.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);
        UnlockContainer.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);
        rateUsBody.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);

        // except for tutorial body which have to be a bit smaller if there is a banner
        if (StaticData.bannerloaded)
        {
            // This larger scale applies only to the tutorial body, because the popups above have
            // already been given their scale.
            scale = Mathf.Min(0.6f * (canvasHeight / 400f), 1.02f);
        }
        if (StaticData.GameJSON != "{}")
        {
            tm.SetScale(scale);
        }

        // black overlay
        blackImage.GetComponent<RectTransform>().sizeDelta = new Vector2(400, canvasHeight);
        // Playfield mask height is the canvas minus the banner, the panel and two paddings.
        // AnimationStart and later boards read it.
        StaticData._height_mask = canvasHeight - bannerHeight - panelHeight - paddHeight * 2f;
    }

    /// <summary>
    /// set text language
    /// </summary>
    private void TextSet()
    {
        // set fonts
        Font font = StaticLanguage.font;
        levelText.font = font;
        hintTitleText.font = font;
        moveTitleText.font = font;
        winTitleText.font = font;
        winSentenceText1.font = font;
        winSentenceText2.font = font;
        winPercent.font = font;
        continueText.font = font;
        minuteText.font = font;
        secondText.font = font;
        pointsText.font = font;
        rewardText.font = font;
        tutorialFirstTitleText.font = font;
        skipText.font = font;
        watchText.font = font;
        optionsTitleText.font = font;
        musicText.font = font;
        soundText.font = font;
        tutorialText.font = font;
        unlockTitleText.font = font;
        unlockText.font = font;
        rateUsTitleText.font = font;
        rateUsText.font = font;
        rateUsButtonText.font = font;
        rateUsThanksText.font = font;

        levelText.text = StaticLanguage.level + " " + gaLevel;
        hintTitleText.text = StaticLanguage.hint;
        moveTitleText.text = StaticLanguage.move;
        winTitleText.text = StaticLanguage.winTitle;
        winSentenceText1.text = StaticLanguage.winSentence1;
        winSentenceText2.text = StaticLanguage.winSentence2;
        continueText.text = StaticLanguage.continueTitle;
        rewardText.text = StaticLanguage.rewardSentence;
        tutorialFirstTitleText.text = StaticLanguage.tutorialTitle;
        skipText.text = StaticLanguage.skip;
        watchText.text = StaticLanguage.watch;
        optionsTitleText.text = StaticLanguage.options;
        musicText.text = StaticLanguage.music;
        soundText.text = StaticLanguage.sound;
        tutorialText.text = StaticLanguage.tutorial;
        unlockTitleText.text = StaticLanguage.newStage;
        rateUsTitleText.text = StaticLanguage.rateTitle;
        rateUsText.text = StaticLanguage.rateSentence;
        rateUsButtonText.text = StaticLanguage.rateButton;
        rateUsThanksText.text = StaticLanguage.rateThanks;
    }

    /// <summary>
    /// wait for stuff to be ready
    /// then set fonts
    /// </summary>
    private IEnumerator WaitForFontSet()
    {
        // Tutorial text is set before the wait, so its size can be measured after layout.
        tm.SetText();
        yield return null;

        // Two frames are skipped so Unity UI can rebuild the text layout before the sizes are
        // measured.
        yield return null;
        FontSet();
        tm.SetFontSize();
    }

    private void FontSet()
    {
        // levelText
        Level.GetComponentInChildren<Text>().fontSize = StaticLanguage.SetFontSize(levelText.text, levelText);

        // winTitle
        winTitleText.fontSize = StaticLanguage.SetFontSize(winTitleText.text, winTitleText);
        // continue
        continueText.fontSize = StaticLanguage.SetFontSize(continueText.text, continueText);

        // Tuto slider
        tutorialFirstTitleText.fontSize = StaticLanguage.SetFontSize(tutorialFirstTitleText.text, tutorialFirstTitleText);

        // reward
        rewardText.fontSize = StaticLanguage.SetFontSize(rewardText.text, rewardText, 3);

        // options 
        optionsTitleText.fontSize = StaticLanguage.SetFontSize(optionsTitleText.text, optionsTitleText);

        // unlock
        unlockTitleText.fontSize = StaticLanguage.SetFontSize(unlockTitleText.text, unlockTitleText);

        // rate us
        rateUsText.fontSize = StaticLanguage.SetFontSize(rateUsText.text, rateUsText, 2);
        rateUsButtonText.fontSize = StaticLanguage.SetFontSize(rateUsButtonText.text, rateUsButtonText);
        rateUsThanksText.fontSize = StaticLanguage.SetFontSize(rateUsThanksText.text, rateUsThanksText, 3);
        // Titles longer than 13 characters are sized with the line argument 2.
        if (rateUsTitleText.text.Length > 13)
        {
            rateUsTitleText.fontSize = StaticLanguage.SetFontSize(rateUsTitleText.text, rateUsTitleText, 2);
        }
        else
        {
            rateUsTitleText.fontSize = StaticLanguage.SetFontSize(rateUsTitleText.text, rateUsTitleText);
        }
        if (rateUsThanksText.text.Length > 50)
        {
            rateUsThanksText.fontSize = StaticLanguage.SetFontSize(rateUsThanksText.text, rateUsThanksText, 3);
        }
        else
        {
            rateUsThanksText.fontSize = StaticLanguage.SetFontSize(rateUsThanksText.text, rateUsThanksText, 2);
        }

        // harmonisation of options fonts
        string texts = musicText.text;
        if (soundText.text.Length > texts.Length)
        {
            texts = soundText.text;
        }
        if (tutorialText.text.Length > texts.Length)
        {
            texts = tutorialText.text;
        }
        int fontSize = StaticLanguage.SetFontSize(texts, musicText);
        musicText.fontSize = fontSize;
        soundText.fontSize = fontSize;
        tutorialText.fontSize = fontSize;

        // harmonisation of second, minute and point
        fontSize = StaticLanguage.SetFontSize(secondText.text, secondText);
        minuteText.fontSize = fontSize;
        secondText.fontSize = fontSize;
        pointsText.fontSize = fontSize;

        // harmonisation of hint and move titles
        texts = moveTitleText.text;
        if (hintTitleText.text.Length > texts.Length)
        {
            texts = hintTitleText.text;
        }
        fontSize = StaticLanguage.SetFontSize(texts, moveTitleText);
        moveTitleText.fontSize = fontSize;
        hintTitleText.fontSize = fontSize;

        // harmonisation of skip and watch
        if (watchText.text.Length > skipText.text.Length)
        {
            fontSize = StaticLanguage.SetFontSize(watchText.text, watchText);
        }
        else
        {
            fontSize = StaticLanguage.SetFontSize(skipText.text, skipText);
        }
        skipText.fontSize = fontSize;
        watchText.fontSize = fontSize;

        // win percent
        if (StaticLanguage.styleLanguage == styleLanguageEnum.Noto)
        {
            winPercent.fontSize = 26;
            winSentenceText1.fontSize = 18;
            winSentenceText2.fontSize = 18;
            if (StaticLanguage.language == "Vietnamese")
            {
                winSentenceText1.fontSize = 15;
                winSentenceText2.fontSize = 15;
            }
        }
        else if (StaticLanguage.styleLanguage == styleLanguageEnum.Molto)
        {
            winPercent.GetComponent<RectTransform>().anchoredPosition = new Vector2(-55, 28f);
        }

        // arabic stuff
        if (StaticLanguage.language == "Arabic")
        {
            SetArabicText();
        }
    }

    void SetArabicText()
    {
        // move winPercent to the right
        winPercent.GetComponent<RectTransform>().anchoredPosition = new Vector2(45, 28f);
        winSentenceText1.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, -8);
        winSentenceText2.GetComponent<RectTransform>().anchoredPosition = new Vector2(-20, -30);
        winCrown.GetComponent<RectTransform>().anchoredPosition = new Vector2(-85, 17);
        winPercent.alignment = TextAnchor.MiddleRight;
        continueText.alignment = TextAnchor.UpperCenter;
        optionsTitleText.alignment = TextAnchor.UpperCenter;
        soundText.alignment = TextAnchor.UpperCenter;
        musicText.alignment = TextAnchor.UpperCenter;
        tutorialText.alignment = TextAnchor.UpperCenter;
        tutorialFirstTitleText.alignment = TextAnchor.UpperCenter;
        watchText.alignment = TextAnchor.UpperCenter;
        skipText.alignment = TextAnchor.UpperCenter;
        unlockText.alignment = TextAnchor.UpperCenter;
        rateUsTitleText.alignment = TextAnchor.UpperCenter;
        rateUsButtonText.alignment = TextAnchor.UpperCenter;

        // reward screen body and text resizing
        rewardBody.GetComponent<RectTransform>().sizeDelta = new Vector2(320f, 140f);
        // This expects the reward body's third child to be the element moved here.
        rewardBody.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(150f, 65f);
        rewardText.fontSize = 15;
        rewardText.GetComponent<RectTransform>().sizeDelta = new Vector2(300f, 100f);
        rewardText.fontSize = 15;
        
        // rate us sentences
        rateUsText.fontSize = 16;
        rateUsThanksText.fontSize = 18;
    }

    /// <summary>
    /// load the json correponding to the chart 
    /// than choose one level and return it
    /// </summary>
    public JSONNode LoadLevel()
    {
        // The chart's level file is parsed on every call.
        JSONNode GameJson = JSON.Parse(StaticData.GameJSON_levels[chart].text);

        // for debug scene, handle different order
        if (!PlayerPrefs.HasKey("new") && chart < 14)
        {
            GameJson = JSON.Parse(StaticData.GameJSON_levels[StaticData.old_order[chart]].text);
        }

        // Keys in the file are 1-based global level numbers, not the level within the chart.
        return GameJson[(StaticData._chosen_level + 1).ToString()];
    }

    /// <summary>
    /// pop up animation of the game first tuto
    /// </summary>
    void ShowFirstTuto()
    {
        PlaySound("open");

        // select popup container and show black bg
        tutoFirstBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(600f, 40f);
        tutoFirstContainer.SetActive(true);
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(tutoFirstBG, true, 0.6f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(tutoFirstBody, new Vector2(0f, 40f), MoveWithBounce, 0.4f));
    }

    /// <summary>
    /// take the skip bool : true if we skip, false if not
    /// because if we usk the tuto we have to wait for it to end
    /// before showing the stars
    /// </summary>
    public void CloseFirstTuto(bool skip)
    {
        // Both tutorial buttons are turned off so a second tap cannot start the hide again.
        tutoFirstBody.transform.GetChild(1).GetComponent<Button>().enabled = false;
        tutoFirstBody.transform.GetChild(2).GetComponent<Button>().enabled = false;
        StartCoroutine(HideFirstTuto(skip));
    }

    /// <summary>
    /// hide the first tuto popup
    /// destroy it after the animation
    /// and says the tuto is over
    /// </summary>
    IEnumerator HideFirstTuto(bool skip)
    {
        if (skip)
        {
            PlaySound("close");
        }
        else
        {
            // Choosing the tutorial opens it at once. The game resumes only after tm reports it
            // closed.
            tm.OpenTutorial();
        }

        // hide the popup container
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(tutoFirstBG, false, 0f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(tutoFirstBody, new Vector2(-600f, 40f), LeaveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.7f);
        tutoFirstContainer.SetActive(false);

        // show we have show the first tuto (useless here in fact)
        StaticData.showFirstTuto = false;

        if (skip)
        {
            gamePaused = false;
        }
        else
        {
            while (tm.tutoOpened) { yield return null; }
            gamePaused = false;
        }
    }

    /// <summary>
    /// public function to reset levels
    /// </summary>
    public void Reset ()
    {
        // Reset, hint and quit are ignored while any popup holds the pause.
        if (gamePaused) { return; }
        gm.Reset();
    }

    /// <summary>
    ///  the hint eponym animation
    ///  called once after 25s, then reseted every 15s
    /// </summary>
    void MakeTheHintShine()
    {
        hintTimer = 0f;
        StartCoroutine(HintShining());
    }
    IEnumerator HintShining()
    {
        hintBulbShine.enabled = true;
        hintBgShine.enabled = true;
        hintBulbShine.color = new Color(1f, 1f, 1f, 0f);
        hintBgShine.color = new Color(1f, 1f, 1f, 0f);
        Color myColor = hintBulbShine.color;
        int r = 2;

        float t = 0;
        float delay = 8f;

        // pulsate the hint bulb for 8 seconds
        // until the hint is unlocked or the game is won
        while ((!StaticData.hintUnlocked) && ((t < delay || myColor.a != 0f)) && !won)
        {
            // from 1 to 0.3 ok
            myColor.a += r * Time.deltaTime;
            hintBulbShine.color = myColor;
            hintBgShine.color = myColor;
            if (myColor.a >= 1f)
            {
                myColor.a = 1f;
                r = -r;
            }
            else if (myColor.a <= 0f)
            {
                myColor.a = 0f;
                r = -r;
            }
            t += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        // we cant put hint_pause to true, timer is need to handle the respawning animation
        hintTimer = 15f;

        // hide the eponym image
        myColor.a = 0f;
        hintBgShine.color = myColor;
        hintBgShine.enabled = false;
        // Once hints are unlocked, HintTimerRunning owns the bulb shine and keeps it on.
        if (!StaticData.hintUnlocked)
        {
            hintBulbShine.color = myColor;
            hintBulbShine.enabled = false;
        }
    }

    /// <summary>
    /// public function to use hint
    /// if there are some left
    /// </summary>
    public void UseHint()
    {
        if (gamePaused) { return; }
        else if (!StaticData.hintUnlocked && AdManager.instance != null && AdManager.instance.RewardedAvailable())
        {
            OpenRewardScreen();
        }
        else if (gm.ShowBlock())
        {
            MinusHint();
        }
    }

    IEnumerator HintTimerRunning()
    {
        // prepare ui
        hintImage.GetComponent<Image>().sprite = blueButton;
        hintBulb.GetComponent<Image>().enabled = false;
        hintBulbShine.enabled = true;
        hintBulbShine.color = new Color(1f, 1f, 1f, 1f);

        // download the time to run the hint
        float delay = StaticData.hintTimeLimit;

        // while this time is decreasing, display it with the slider
        while (StaticData.hintUnlocked)
        {
            // The slider shows the share of hint time left. For example, 30 s left of 120 s gives
            // 0.25.
            hintSlider.GetComponent<Slider>().value = HintManager.instance.hintTimeRemaining / delay;

            // wait for the screen to refresh
            yield return new WaitForEndOfFrame();
        }

        // if the coroutine is ended because timer is over : update ui
        hintImage.GetComponent<Image>().sprite = purpleButton;
        hintBulb.GetComponent<Image>().enabled = true;
        hintBulbShine.enabled = false;

        // only uses when you watch a video to gain hints
        if (HintManager.instance.hintLeft > 0)
        {
            // if there are still some left 
            StartCoroutine(HintEndAnimation());
        }
    }

    /// <summary>
    /// function call to reduce the hint counter
    /// and launch the end animation when it reach 0
    /// </summary>
    public void MinusHint()
    {
        int hints = HintManager.instance.hintLeft - 1;
        hintCounterText.text = hints.ToString();
        HintManager.instance.hintLeft = hints;

        // The last hint ends the hint period early. The value false tags analytics as "ran out of
        // hints" rather than "ran out of time".
        if (hints == 0)
        {
            StartCoroutine(HintEndAnimation(false));
        }
    }

    /// <summary>
    /// hide hint counter and slider bar images
    /// </summary>
    IEnumerator HintEndAnimation(bool time = true)
    {
        if (Analytics.instance != null)
        {
            if (time)
                Analytics.instance.GA("Custom", "Level " + gaChart + "-" + gaLevel, "end hints", 0);
            else
                Analytics.instance.GA("Custom", "Level " + gaChart + "-" + gaLevel, "end hints", 1);
        }
        // player can't use our hint while the animation is running
        ButtonHint.GetComponentInChildren<Button>().enabled = false;

        // show the new hintTimeLeft preference
        HintManager.instance.hintTimeRemaining = 0;
        StartCoroutine(StaticMove.ChangeUIObjectScale(hintCounter, 0f, LeaveWithBounce, 0.5f, true));

        float t = 0f;
        // will decrease from hintTimeRemaining value, to 0
        float startValue = hintSlider.GetComponent<Slider>().value;

        float sliderValue = startValue;
        // The slider drains at 1 unit per second from its current value, so a full bar empties in
        // about 1 s.
        while (sliderValue > 0f)
        {
            sliderValue = startValue - t;
            hintSlider.GetComponent<Slider>().value = sliderValue;
            t += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        hintSlider.GetComponent<Slider>().value = 0f;
        ButtonHint.GetComponentInChildren<Button>().enabled = true;
    }

    /// <summary>
    /// open pop up variant to propose to watch an ad to win 3 hints.
    /// </summary>
    void OpenRewardScreen()
    {
        // The hint button and the reward buttons stay off for the 0.4 s slide-in, so taps cannot
        // land twice.
        ButtonHint.GetComponentInChildren<Button>().enabled = false;
        rewardBody.transform.GetChild(1).GetComponent<Button>().enabled = false;
        rewardBody.transform.GetChild(2).GetComponent<Button>().enabled = false;
        rewardBG.GetComponent<Button>().enabled = false;
        gamePaused = true;
        PlaySound("open");
        StartCoroutine(ShowRewardScreen());
    }

    IEnumerator ShowRewardScreen()
    {
        rewardBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(600f, 50f);
        rewardContainer.SetActive(true);
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(rewardBG, true, 0.6f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(rewardBody, new Vector2(0f, 50f), MoveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.4f);
        ButtonHint.GetComponentInChildren<Button>().enabled = true;
        rewardBody.transform.GetChild(1).GetComponent<Button>().enabled = true;
        rewardBody.transform.GetChild(2).GetComponent<Button>().enabled = true;
        rewardBG.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// called to close the reward screen when they want to give
    /// up video for a reward.
    /// </summary>
    public void CloseRewardScreen()
    {
        rewardBG.GetComponent<Button>().enabled = false;
        rewardBody.transform.GetChild(1).GetComponent<Button>().enabled = false;
        rewardBody.transform.GetChild(2).GetComponent<Button>().enabled = false;
        StartCoroutine(HideRewardScreen());
    }

    IEnumerator HideRewardScreen()
    {
        PlaySound("close");
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(rewardBG, false, 0f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(rewardBody, new Vector2(-600f, 50f), LeaveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.7f);
        rewardBG.GetComponent<Button>().enabled = true;
        rewardBody.transform.GetChild(1).GetComponent<Button>().enabled = true;
        rewardBody.transform.GetChild(2).GetComponent<Button>().enabled = true;
        rewardContainer.SetActive(false);
        gamePaused = false;
    }

    /// <summary>
    /// if the player watches the video, this function will prepare the ui
    /// and call the launch function
    /// </summary>
    public void LaunchVideoReward()
    {
        StartCoroutine(ShowVideo());
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(rewardBG, false, 0f, 0.7f));
        rewardContainer.SetActive(false);
        rewardBG.GetComponent<Button>().enabled = true;
        rewardBody.transform.GetChild(1).GetComponent<Button>().enabled = true;
        rewardBody.transform.GetChild(2).GetComponent<Button>().enabled = true;
    }

    IEnumerator ShowVideo()
    {
        StaticData.watchingVideo = true;
        AdManager.instance.PlayRewarded();
        // The coroutine polls every 0.2 s. watchingVideo is expected to be cleared by the ad flow
        // once the video ends.
        while (StaticData.watchingVideo) { yield return new WaitForSeconds(0.2f); }
        // The hints are granted after the video whatever the result, and a fresh hint period is
        // started.
        StaticData.hintUnlocked = true;
        gamePaused = false;
        hintTimer = 0f;
        HintManager.instance.LaunchTimer();
        hintCounter.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        hintCounter.SetActive(true);
        hintCounter.GetComponent<Text>().text = HintManager.instance.hintLeft.ToString();
        StartCoroutine(HintTimerRunning());
    }

    /// <summary>
    /// prepare UI to launch executes the settings pop up animation
    /// </summary>
    public void OpenSettings()
    {
        // popUpAnim blocks opening or closing while a popup animation is still running.
        if (gamePaused || popUpAnim) { return; }

        PlaySound("open");
        // pause the game game
        gamePaused = true;
        popUpAnim = true;
        musicButton.GetComponent<Button>().enabled = false;
        soundButton.GetComponent<Button>().enabled = false;
        tutorialButton.GetComponent<Button>().enabled = false;
        StartCoroutine(ShowSettings());
    }
    IEnumerator ShowSettings()
    {
        settingsBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(600f, 50f);
        settingsContainer.SetActive(true);
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(settingsBG, true, 0.6f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(settingsBody, new Vector2(0f, 50f), MoveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.4f);
        popUpAnim = false;
        musicButton.GetComponent<Button>().enabled = true;
        soundButton.GetComponent<Button>().enabled = true;
        tutorialButton.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// prepare UI to launch executes the settings hide pop up animation
    /// </summary>
    public void CloseSettings()
    {
        if (popUpAnim) { return; }
        popUpAnim = true;
        musicButton.GetComponent<Button>().enabled = false;
        soundButton.GetComponent<Button>().enabled = false;
        tutorialButton.GetComponent<Button>().enabled = false;
        StartCoroutine(HideSettings());
    }
    IEnumerator HideSettings()
    {
        PlaySound("close");
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(settingsBG, false, 0f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(settingsBody, new Vector2(-600f, 50f), LeaveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.7f);
        settingsContainer.SetActive(false);

        //launch the game continuation
        gamePaused = false;
        popUpAnim = false;
        musicButton.GetComponent<Button>().enabled = true;
        soundButton.GetComponent<Button>().enabled = true;
        tutorialButton.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// public function launching both animation allowing the player to return
    /// to chart menu
    /// </summary>
    public void QuitBoard()
    {
        // Quitting is refused while paused, which also covers the win screen.
        if (gamePaused) { return; }
        ButtonMenu.GetComponentInChildren<Button>().enabled = false;
        PlaySound("back");
        StaticData.onTheRoadAgain = false;
        StaticData.previousScene = "Board";

        //we play the leaving pop up animation by calling a coroutine
        StartCoroutine(LoadChartScene());
    }

    /// <summary>
    /// menus bottom pop up animation and load chart menu 
    /// scene once it ended
    /// </summary>
    IEnumerator LoadChartScene()
    {
        //tiny wait to allow the reset button to stop being pressed and playing
        //its animation
        yield return new WaitForSeconds(0.1f);

        //setting up the delay
        float delay = 0.4f;

        //menus bottom ui disapear
        StartCoroutine(StaticMove.ChangeUIObjectScale(settingsImage, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(resetImage, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(hintBody, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(menuImage, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(levelImage, 0f, LeaveWithBounce, delay));

        yield return new WaitForSeconds(0.3f);

        //the blur screen fade in
        StartCoroutine(StaticMove.ChangeUIAlphaOpacity(BlackBG, true, 1f, delay));

        yield return new WaitForSeconds(0.3f);

        //load chart scene
        SceneManager.LoadScene("ChartMenu");
    }

    /// <summary>
    /// handle win procedure :
    /// - calcul how much stars we have to display
    /// - prepare win screen
    /// </summary>
    public void Win(int hints, int moves, int blocks)
    {
        // Setting won stops any running hint shine.
        gamePaused = true;
        won = true;
        // calcul of the given stars (min = 1, max = 3, depend on hints, moves and blocks)
        int stars = CalculStars(hints, moves, blocks);

        // update the texts
        PrepareWinScreen(moves, hints);

        // pub analytics
        if (StaticData.newLevel)
        {
            if (Analytics.instance != null) { Analytics.instance.GA("Custom", "Level " + gaChart + "-" + gaLevel, "hints", hints); }
            // Firebase logs this only on the first clear that brings the total to 27.
            if (StaticData._levels_total == 27)
            {
                Firebase.Analytics.FirebaseAnalytics.LogEvent("reach_level_28", "reached", 0d);
            }
        }

        // Clearing the 80th level of a chart leads to the crown reward, not to the next level.
        if ((level + 1) % 80 == 0)
        {
            StaticData.onTheRoadAgain = false;
            StaticData.showCrownReward = true;
        }
        else
        {
            StaticData.onTheRoadAgain = true;
        }

        // Launch the process with a coroutine (because of the windows animations)
        StartCoroutine(WinCoroutine(stars));
    }

    // calculate the number of star
    // calculate a score with a coefficient depending of the number of blocks
    int CalculStars(int hints, int moves, int blocks)
    {
        int stars;

        // scoreCoeff has 11 entries, so blocks must be between 3 and 13. More blocks give a
        // smaller coefficient, so each penalty costs less.
        int index = blocks - 3;

        // mark = 1000 - (140 * hints used + 25 * extra moves) * scoreCoeff[number of block - 3]
        float mark = 1000 - hints * 140 * scoreCoeff[index] - (moves - blocks) * 25 * scoreCoeff[index];
        // Below 500 gives 1 star, 500 to 799 gives 2 stars, and 800 or more gives 3 stars. So a
        // win always earns at least 1 star.
        if (mark < 500)
        {
            // below 500 pts only 1 star
            stars = 1;
        }
        else if (mark < 800)
        {
            // need at least 800 pts to have 3 stars
            stars = 2;
        }
        else
        {
            stars = 3;
        }

        return stars;
    }

    /// <summary>
    /// update all the text component to display
    /// the time, the number of hints unlocked
    /// and the number of moves the player done
    /// </summary>
    void PrepareWinScreen(int moves, int hints)
    {
        // moves and hint are updated in the ui
        moveText.text = moves.ToString();
        hintText.text = hints.ToString();

        // calcul the number of minutes
        int minuteCpt = Mathf.FloorToInt(timer / 60);

        // calcul the number of seconds
        float timerTemp = timer - (minuteCpt * 60);
        int secondCpt = Mathf.FloorToInt(timerTemp);

        // if there are less than 10 minutes to display
        // we add a zero in front to display something like 04
        if (minuteCpt < 10)
        {
            minuteText.text = "0" + minuteCpt;
        }
        else
        {
            minuteText.GetComponent<Text>().text = "" + minuteCpt;
        }

        // if there are less than 10 seconds to display
        // we add a zero in front to display something like 06
        if (secondCpt < 10)
        {
            secondText.GetComponent<Text>().text = "0" + secondCpt;
        }
        else
        {
            secondText.GetComponent<Text>().text = "" + secondCpt;
        }
    }

    /// <summary>
    /// launch successively every animations of the win phase
    /// </summary>
    IEnumerator WinCoroutine(int stars)
    {
        // store the previous progression in the game
        float previousPercent = (StaticData.chartProgress[chart] / 80f) * 100f;

        // and update the winpercent ui
        PrepareWinPercent(previousPercent);

        // activate the win percent animation only if new level done
        bool animPercent = StaticData.newLevel;

        // save the new level
        SaveManager.SaveLevel(level, stars);

        // wait a bit and launch the win pop up animation
        yield return new WaitForSeconds(0.3f);
        winBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(600f, 30f);
        winContainer.SetActive(true);
        continueBtn.GetComponent<RectTransform>().localScale = Vector3.zero;
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(winBG, true, 0.6f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(winBody, new Vector2(0f, 30f), MoveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.7f);

        // display winStars
        CheckUnlockStage(stars);

        StartCoroutine(DisplayStars(stars));

        // launch the win percent animation
        if (animPercent)
        {
            StartCoroutine(DisplayPercent(previousPercent));
        }
        // On the crown path, the continue button appears only at the end of DisplayCrown.
        if (!StaticData.showCrownReward)
        {
            // display continue
            StartCoroutine(StaticMove.ChangeUIObjectScale(continueBtn, 1f, MoveWithBounce, 0.3f));
        }
        else
        {
            yield return new WaitForSeconds(1f);
            StartCoroutine(DisplayCrown());
        }
    }

    void CheckUnlockStage(int stars)
    {
        int levelNumber = StaticData._stars_total;
        // Every star total passed by this win is checked. For example, a new total of 30 with 3
        // stars checks 28, 29 and 30. Only the first unlock found is shown.
        for (int i = (levelNumber - stars + 1); i < levelNumber + 1; i++)
        {
            if (StaticData.stageUnlock.ContainsKey(i))
            {
                showUnlockPopUp = true;
                unlockText.text = StaticData.stageUnlock[i];
                unlockText.fontSize = StaticLanguage.SetFontSize(unlockText.text, unlockText);
                break;
            }
        }
        if (showUnlockPopUp)
        {
            UnlockContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 100f);
            UnlockContainer.SetActive(true);
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(UnlockContainer, new Vector2(0f, -15f), MoveWithBounce, 0.6f));
        }
    }

    private void PrepareWinPercent(float percent)
    {
        // The percentage is clamped to 0–100 and zero-padded below 10, so 7.5 shows as "07.5".
        if (percent < 0f) { percent = 0f; }
        else if (percent > 100f) { percent = 100f; }

        if (percent < 10f) { winPercent.text = "0" + percent.ToString("f1"); }
        else { winPercent.text = percent.ToString("f1"); }
    }

    IEnumerator DisplayPercent(float amount)
    {
        float delay = 1f;
        float t = 0f;
        float temp = amount;
        // Each new level adds 100 / 80 = 1.25 %, counted up over 1 s.
        float target = amount + 1.25f;

        while (t < delay)
        {
            temp = amount + (target - amount) * (t / delay);

            if (temp < 10f) { winPercent.text = "0" + temp.ToString("f1"); }
            else if (temp < 99.95f) { winPercent.text = temp.ToString("f1"); }
            else { winPercent.text = "100"; }

            t += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        if (target < 10f) { winPercent.text = "0" + target.ToString("f1"); }
        else if (target < 100f) { winPercent.text = target.ToString("f1"); }
        else { winPercent.text = "100"; }
    }

    /// <summary>
    /// display the won stars one after another
    /// </summary>
    IEnumerator DisplayStars(int stars)
    {
        for (int i = 0; i < stars; i++)
        {
            bool particled = false;

            // display star aura
            GameObject starAura = Instantiate(winStars[i], winStars[i].transform);
            starAura.transform.localPosition = Vector2.zero;
            starAura.transform.localRotation = Quaternion.identity;

            // display star
            GameObject star = Instantiate(bigShinyStar, winStars[i].transform);
            RectTransform rect = star.GetComponent<RectTransform>();
            rect.localScale = Vector3.one;
            rect.anchoredPosition = Vector2.zero;
            rect.localRotation = Quaternion.identity;
            // Later stars get a shorter ShinyStar delay: 1.6, 1.3 and 1.0 s.
            star.GetComponent<ShinyStar>().delay = 1.6f - 0.3f * i;

            StartCoroutine(FadeIn(0.2f, star.GetComponent<Image>()));

            float s = 70f;
            rect.sizeDelta = new Vector2(s, s);

            // star expand and get normal size
            float t = 0f;
            float seconds = 0.45f;
            while (t < seconds)
            {
                t += Time.deltaTime;
                // The size goes from 140 down toward 80 as the curve goes from 0 to 1.
                s = 140f - StarWinSmash.Evaluate(t / seconds) * 60f;
                rect.sizeDelta = new Vector2(s, s);
                // The particle burst fires once, at 80 % of the smash.
                if (t > seconds * 0.8f && !particled)
                {
                    particled = true;
                    // spawn particle
                    GameObject gameObject = Instantiate(particlePrefab, Vector3.zero, Quaternion.identity, winStars[i].transform);
                    gameObject.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                    gameObject.GetComponent<ParticleUI>().StarsBurstEmitter(3, 30);
                }
                yield return null;
            }
            rect = starAura.GetComponent<RectTransform>();
            // The aura's anchors and pivot are centred so it grows around the star.
            rect.anchorMax = new Vector2(.5f, .5f);
            rect.anchorMin = new Vector2(.5f, .5f);
            rect.pivot = new Vector2(.5f, .5f);

            StartCoroutine(StarAuraExpand(.5f, starAura.GetComponent<Image>()));

            // The star sounds are skipped once the player has pressed continue.
            if (!continued)
            {
                // play a sound on ui stars (if the player didn't quit)
                PlaySound("star" + i, 0.2f);
            }
        }
    }
    IEnumerator FadeIn(float seconds, Image img)
    {
        float t = 0f;
        float a = 0f;
        Color c = img.color;
        c.a = a;
        img.color = c;

        while (t < seconds)
        {
            t += Time.deltaTime;
            a = StarWinSmash.Evaluate(t / seconds);
            c.a = a;
            img.color = c;
            yield return null;
        }
        c.a = 1f;
        img.color = c;
    }
    IEnumerator StarAuraExpand(float seconds, Image img)
    {
        float t = 0f;
        float a = 1;
        float s = 1f;
        Color c = img.color;

        RectTransform rect = img.GetComponent<RectTransform>();

        // gradually turn of and expand
        while (t < seconds)
        {
            t += Time.deltaTime;
            a = 1f - t / seconds;
            // The scale grows from 1 toward 2 as the curve is run backward. The aura is destroyed
            // when done.
            s = 1f - StarWinSmash.Evaluate(1 - (t / seconds)) + 1;
            c.a = a;
            img.color = c;
            rect.localScale = new Vector3(s, s, s);
            yield return null;
        }
        Destroy(img.gameObject);
    }

    /// <summary>
    /// appearnce crown animation after the last level of a chart
    /// </summary>
    IEnumerator DisplayCrown()
    {
        yield return new WaitForSeconds(0.5f);

        // crown sound effect
        PlaySound("crown");

        yield return new WaitForSeconds(0.5f);
        GameObject title = winTextContainer.transform.GetChild(0).gameObject;
        float delay = 0.3f;
        StartCoroutine(StaticMove.ChangeUITextOpacity(title, false, 0f, delay));
        StartCoroutine(StaticMove.ChangeUIAlphaOpacity(winTextContainer.transform.GetChild(1).gameObject, false, 0f, delay));

        yield return new WaitForSeconds(0.5f);

        float t = 0;
        RectTransform crownRect = winCrown.GetComponent<RectTransform>();
        delay = 1f;
        Vector2 originPos = crownRect.anchoredPosition;
        Vector2 targetPos = new Vector2(0f, 17f);
        float targetScale = 1.5f;

        // moving crown and rotating crown
        while (t < delay)
        {
            crownRect.anchoredPosition = new Vector2(originPos.x + (targetPos.x - originPos.x) * (t / delay), originPos.y + (targetPos.y - originPos.y) * (t / delay));
            // The crown scale goes linearly from 1 to 2.5 while the crown turns 20° per second.
            float scale = 1f + (targetScale * (t / delay));
            crownRect.localScale = new Vector3(scale, scale, scale);
            crownRect.Rotate(Vector3.forward * Time.deltaTime * 20f);
            t += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        // 1.5 + 1 gives 2.5, the end value of the lerp. The rotation is then reset to upright.
        targetScale++;
        crownRect.anchoredPosition = targetPos;
        crownRect.localScale = new Vector3(targetScale, targetScale, 1f);
        crownRect.localRotation = Quaternion.identity;

        // waiting the crown to be in position to show title
        title.GetComponent<RectTransform>().localScale = Vector3.zero;
        title.GetComponent<Text>().text = StaticLanguage.crownSentence;
        title.GetComponent<Text>().color = new Color(1f, 1f, 1, 1f);
        title.SetActive(true);
        StartCoroutine(StaticMove.ChangeUIObjectScale(title, 1f, MoveWithBounce, 0.6f));
        StartCoroutine(StaticMove.ChangeUIObjectScale(continueBtn, 1f, MoveWithBounce, 0.3f));

    }

    /// <summary>
    /// close the win popup
    /// </summary>
    public void ContinueBtn()
    {
        if (continued) { return; }
        continued = true;
        PlaySound("start");

        //we play the leaving pop up animation by calling a coroutine
        StartCoroutine(CloseWinContainer());
    }

    /// <summary>
    /// because it is impossible to pil up animations, i create a new function
    /// that play coroutines 1 by 1
    /// </summary>
    IEnumerator CloseWinContainer()
    {
        // after the crown, go back to the level menu
        if (StaticData.showCrownReward)
        {
            StartCoroutine(LoadLevelScene());
            yield break;
        }

        //win pop up and unlock pop up disapear
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(winBody, new Vector2(-600f, 30f), LeaveWithBounce, 0.4f));
        if (showUnlockPopUp)
        {
            StartCoroutine(StaticMove.MoveUIObjectFromAToB(UnlockContainer, new Vector2(0f, 100f), LeaveWithBounce, 0.4f));
        }

        //the blur screen fade in after a little wait
        yield return new WaitForSeconds(0.3f);
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(winBG, false, 0f, 0.3f));

        yield return new WaitForSeconds(0.2f);
        StartCoroutine(StaticMove.ChangeUIAlphaOpacity(BlackBG, true, 1f, 0.4f));

        //wait the pop up to hide again
        yield return new WaitForSeconds(0.2f);
        winContainer.SetActive(false);
        if (showUnlockPopUp) { UnlockContainer.SetActive(false); }

        // a banner interstitial ad can appear
        if (AdManager.instance != null)
        {
            AdManager.instance.ShowEndGameInterstitial();
        }

        // showRateUs survives the Board reload and is read by AnimationStart on the new board.
        if (CheckIfRateUs())
        {
            StaticData.showRateUs = true;
        }
        // Reloading Board plays the next level. onTheRoadAgain set in Win makes the buttons stay
        // visible.
        SceneManager.LoadScene("Board");
    }

    bool CheckIfRateUs()
    {
        // A stored RateUs above 2 means the prompt is never shown again. Rating sets it to 3.
        if (PlayerPrefs.HasKey("RateUs") && PlayerPrefs.GetInt("RateUs") > 2) { return false; }
        // The prompt is offered after the 5th session, on every 27th cleared level. A total of 0
        // also matches.
        if (StaticData._session > 4 && (StaticData._levels_total % 27 == 0))
        {
            return true;
        }
        return false;
    }

    IEnumerator LoadLevelScene()
    {
        //tiny wait to allow the reset button to stop being pressed and playing
        //its animation
        yield return new WaitForSeconds(0.1f);

        //setting up the delay
        float delay = 0.4f;

        //menus bottom ui disapear
        StartCoroutine(StaticMove.ChangeUIObjectScale(settingsImage, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(resetImage, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(hintBody, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(menuImage, 0f, LeaveWithBounce, delay));
        StartCoroutine(StaticMove.ChangeUIObjectScale(levelImage, 0f, LeaveWithBounce, delay));

        yield return new WaitForSeconds(0.3f);
        blackBGMask.GetComponent<RectTransform>().sizeDelta = new Vector2(400, canvasHeight);

        //the blur screen fade in
        StartCoroutine(StaticMove.ChangeUIAlphaOpacity(BlackBG, true, 1f, delay));

        yield return new WaitForSeconds(0.3f);

        //load level scene
        SceneManager.LoadScene("LevelMenu");
    }

    /// <summary>
    /// launch sound effect if the sound manager exist
    /// </summary>
    public void PlaySound(string sound, float volume = 1f)
    {
        if (SoundManager.instance == null)
        {
            return;
        }
        SoundManager.instance.PlaySound(sound, volume);
    }
    IEnumerator FadeSound(AudioSource AS)
    {
        float t = 0f, s = 0.7f;
        float init_volume = AS.volume;
        while (t < s)
        {
            t += Time.deltaTime;
            AS.volume = ((s - t) / s) * init_volume;
            yield return null;
        }
    }

    /// <summary>
    /// open the rate us pop up
    /// </summary>
    void OpenRateUsPopUp()
    {
        gamePaused = true;
        PlaySound("open");
        if (Analytics.instance != null)
        {
            Analytics.instance.GA("Custom", "Level " + gaChart + "-" + gaLevel, "rate us", 0);
        }

        // select popup container and show black bg
        rateUsBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(600f, 30f);
        rateUsContainer.SetActive(true);
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(rateUsBG, true, 0.6f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(rateUsBody, new Vector2(0f, 30f), MoveWithBounce, 0.4f));
    }

    /// <summary>
    /// close the rate us pop up
    /// </summary>
    public void CloseRateUsPopUp(bool stay = true)
    {
        if (popUpAnim) { return; }
        PlaySound("close");
        popUpAnim = true;
        StartCoroutine(HideRateUsPopUp(stay));

        if (stay)
        {
            // The first dismissal stores 0 and later ones add 1, so the fourth dismissal reaches 3
            // and stops the prompt.
            int rated = 0;
            if (PlayerPrefs.HasKey("RateUs"))
            {
                rated = PlayerPrefs.GetInt("RateUs");
                rated++;
            }
            PlayerPrefs.SetInt("RateUs", rated);
        }
    }

    IEnumerator HideRateUsPopUp(bool noRate = true)
    {
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(rateUsBG, false, 0f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(rateUsBody, new Vector2(-600f, 30f), LeaveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.7f);
        rateUsContainer.SetActive(false);
        StaticData.showRateUs = false;
        // When closed by rating, the pause stays until the after-rate popup is dismissed.
        if (noRate)
        {
            gamePaused = false;
        }
        popUpAnim = false;
    }

    public void UpdateStarsRateUs(int stars)
    {
        rateUsButton.gameObject.SetActive(true);
        for (int i = 0; i < 5; i++)
        {
            // stars is zero-based, so 0 fills one star and 4 fills all five.
            if (i < (stars + 1))
            {
                rateUsStars.transform.GetChild(i).GetComponent<Image>().sprite = starFull;
            }
            else
            {
                rateUsStars.transform.GetChild(i).GetComponent<Image>().sprite = starEmpty;
            }
        }

        // Only a rating of 4 or 5 stars (stars above 2) sends the player to the store page.
        if (stars > 2) { sendToOurPage = true; }
        else { sendToOurPage = false; }
    }

    /// <summary>
    /// send the player to the play store to rate the game
    /// </summary>
    public void ClickOnRateUsBtn()
    {
        if (popUpAnim) { return; }
        if (sendToOurPage)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.NordaVia.Hexa");
            CloseRateUsPopUp(false);
            StartCoroutine(OpenAfterRateUsPopUp());
            // The value 3 passes the check in CheckIfRateUs, so the prompt never returns.
            PlayerPrefs.SetInt("RateUs", 3);
        }
        else
        {
            CloseRateUsPopUp(false);
            StartCoroutine(OpenAfterRateUsPopUp());
            PlayerPrefs.SetInt("RateUs", 3);
        }
    }

    IEnumerator OpenAfterRateUsPopUp()
    {
        afterRateBG.GetComponent<Button>().enabled = false;
        // The 0.6 s wait lets the rate popup leave before this one enters. Its background stays
        // untappable until it is in place.
        yield return new WaitForSeconds(0.6f);
        afterRateBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(600f, 40f);
        afterRateContainer.SetActive(true);
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(afterRateBG, true, 0.6f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(afterRateBody, new Vector2(0f, 40f), MoveWithBounce, 0.4f));
        yield return new WaitForSeconds(0.4f);
        afterRateBG.GetComponent<Button>().enabled = true;
    }

    public void CloseAfterRateUsPopUp()
    {
        if (popUpAnim) { return; }
        PlaySound("close");
        popUpAnim = true;
        StartCoroutine(HideAfterRateUsPopUp());
    }

    IEnumerator HideAfterRateUsPopUp()
    {
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(afterRateBG, false, 0f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(afterRateBody, new Vector2(-600f, 40f), LeaveWithBounce, 0.4f));
        // This is the only place that resumes play after rating.
        yield return new WaitForSeconds(0.4f);
        afterRateContainer.SetActive(false);
        popUpAnim = false;
        gamePaused = false;
    }

    /// <summary>
    /// debug helpers
    /// </summary>
    public void OpenDebugContainer()
    {
        DebugContainer.SetActive(true);
    }
    /// <summary>
    /// 0 opens the reward screen, 1 the first tutorial, 2 the unlock popup and 3 the rate prompt.
    /// </summary>
    public void OpenFromDebug(int pos)
    {
        if (pos == 0)
        {
            OpenRewardScreen();
        }
        else if (pos == 1)
        {
            ShowFirstTuto();
        }
        else if (pos == 2)
        {
            UnlockContainer.SetActive(true);
        }
        else if (pos == 3)
        {
            OpenRateUsPopUp();
        }
    }
}
