/*
 * Drives the main menu. On the first visit of a run it loads saved progress, picks the language
 * and font, shows a launch background and, two frames later, lays out the menu and pops in the
 * play button; later visits lay out and animate the menu at once. Layout scales every element from
 * the canvas height, minus room for a loaded banner. The play button shrinks the menu and loads
 * either the Board scene at the first level, when no save existed, or the LevelMenu scene. A
 * settings panel slides in and out under a shared isAnim guard, and the language button cycles
 * through StaticLanguage.languageList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour {

    public Canvas canvas;

	public GameObject Play;
	public GameObject Title;

	public GameObject TopMenu;
	public GameObject BottomMenu;

	public GameObject StarContainer;

    public GameObject LaunchBG;
    public GameObject ShadowBG;
    public GameObject AdBanner;

	private GameObject titleBody;
	private GameObject playBody;

	public GameObject musicButton;
	public GameObject soundButton;
    public GameObject tutoButton;
    public GameObject settingsButton;

	private GameObject musicImage;
	private GameObject soundImage;
	private GameObject tutoImage;
    private GameObject settingsImage;
    private GameObject[] starImage;

    public AnimationCurve MoveWithBounce;
    public AnimationCurve LeaveWithBounce;

    public Texture2D tex; 

    public Font titanFont;
    public Font notoFont;
    public Font moltoFont;

	/// <summary>
	/// Set in Awake only on the first menu visit of a run; it makes Start wait two frames before
	/// building and makes SetLanguage skip Arabic, and ChangeLanguage clears it.
	/// </summary>
	private bool start;
    /// <summary>
    /// True when SaveManager.Load found no saved progress; decides whether leaving the menu opens
    /// the first Board level or LevelMenu.
    /// </summary>
    private bool firstLaunch;
    /// <summary>
    /// Blocks OpenSettings and CloseSettings while either 0.3 s panel animation runs; the
    /// coroutines clear it.
    /// </summary>
    private bool isAnim;
    

    public GameObject settingsContainer;
    public GameObject settingsBody;
    public GameObject settingsBG;
    

    private void Awake (){
        if (!StaticData.gameHasStared){
            StaticData.isMenuScene = true;
            CheckSaveGamesFromServer();
            start = true;
        } else if (!StaticData.isMenuScene){
            StaticData.isMenuScene = true;
        }
        SetLanguage();
    }

	void Start (){
        if (Analytics.instance != null)
            Analytics.instance.GA("MainMenu", string.Empty, string.Empty, 0);
        StartCoroutine(WaitForTutorialSetFont());

        // On the first visit the launch background covers the menu while BannerLoading waits two
        // frames before BuildScene; otherwise the scene is built in this frame.
        if (start){
            LaunchBG.SetActive(true);
            StartCoroutine(BannerLoading());
        } else {
            BuildScene();
        }
    }
    
    public void OpenSettings (){
        if (isAnim)
            return;

         isAnim = true;

        PlaySound("open");
        StartCoroutine(DisplaySettings());
    }
    /// <summary>
    /// The panel starts 400 units to the right and slides to x 0 while the backdrop fades in;
    /// isAnim is released only after the 0.3 s both tweens take.
    /// </summary>
    IEnumerator DisplaySettings(){

        settingsBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(400f, 30);
        settingsContainer.SetActive(true);
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(settingsBody, new Vector2(0, 30), MoveWithBounce, 0.3f));
        StartCoroutine(StaticMove.ChangeUIObjectOpacity(settingsBG, true, 0.3f, 0.3f));
        
        yield return new WaitForSeconds(0.3f);

        isAnim = false;
    }

    public void CloseSettings (){
        if (isAnim)
            return;

         isAnim = true;
        PlaySound("close");

        StartCoroutine(HideSettings());
    }
	/// <summary>
	/// The panel leaves to x -400, the side opposite its entry, and the container is disabled only
	/// after the tweens end so they stay visible.
	/// </summary>
	IEnumerator HideSettings(){

        StartCoroutine(StaticMove.ChangeUIObjectOpacity(settingsBG, false, 0f, 0.3f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(settingsBody, new Vector2(-400, 30), LeaveWithBounce, 0.3f));
        yield return new WaitForSeconds(0.3f);
        settingsContainer.SetActive(false);
        isAnim = false;
    }

    public void OpenPrivacySettings (){
        if (Analytics.instance != null)
            Analytics.instance.VisitPrivacyPolicy();
    }


      
    /// <summary>
    /// Puts the software cursor's hotspot at the texture width divided by 3.2 and the height
    /// divided by 1.9; a 64 by 64 texture gives about (20, 33.7).
    /// </summary>
    void cursorSet() {

        CursorMode cursorMode = CursorMode.ForceSoftware;
       
        float ww = tex.width / 3.2f;
        float hh = tex.height / 1.9f;

        Vector2 hotSpot = new Vector2(ww, hh);
        
        Cursor.SetCursor (tex, hotSpot, cursorMode);
    }  

    /// <summary>
    /// Uses the saved language, or on first call the system language, and checks the default, Noto
    /// and Molto lists in that order; the first match sets the style and font, and a language in no
    /// list becomes English with the Titan font. The result is written back, so an unlisted system
    /// language is stored as English.
    /// </summary>
    void SetLanguage(){

        string stringLanguage = string.Empty;
        bool find = false;

        if (!PlayerPrefs.HasKey ("language")) {
            stringLanguage = Application.systemLanguage.ToString();
            PlayerPrefs.SetString ("language", stringLanguage);

        } else {
            stringLanguage = PlayerPrefs.GetString ("language");
        }

        foreach (string language in StaticLanguage.languageDefaultList){
            if (stringLanguage ==  language){
                StaticLanguage.styleLanguage = styleLanguageEnum.Titan;
                StaticLanguage.font = titanFont;
                find = true;
                break;
            }
        }
        if (!find){
            foreach (string language in StaticLanguage.languageNotoList){
                // While start is true Arabic never matches here, so on the first menu visit it
                // falls through to the Molto list or to English.
                if (language == "Arabic" && start == true)
                    continue;

                if (stringLanguage ==  language){
                    StaticLanguage.styleLanguage = styleLanguageEnum.Noto;
                    StaticLanguage.font = notoFont;
                    find = true;
                    break;
                }
            }
        }
        if (!find){
            foreach (string language in StaticLanguage.languageMoltoList){
                if (stringLanguage ==  language){
                    StaticLanguage.styleLanguage = styleLanguageEnum.Molto;
                    StaticLanguage.font = moltoFont;
                    find = true;
                    break;
                }
            }
        }
        if (!find){
            stringLanguage = "English";
            StaticLanguage.styleLanguage = styleLanguageEnum.Titan;
            StaticLanguage.font = titanFont;
        }

        StaticLanguage.language = stringLanguage;
        StaticLanguage.SetTexts(stringLanguage);

        PlayerPrefs.SetString ("language", stringLanguage);

    }

    IEnumerator BannerLoading(){

        yield return null;
        yield return null;

        BuildScene();
    }
    /// <summary>
    /// Takes the first child of Title, Play and both buttons and the grandchild under each of the
    /// first three StarContainer children, so those hierarchies must exist before AnimationStart
    /// tweens them.
    /// </summary>
    void BuildScene(){
        if (StaticData.bannerloaded == true)
            AdBanner.SetActive(true);
            
        titleBody = Title.transform.GetChild(0).gameObject;
        playBody = Play.transform.GetChild(0).gameObject;

        tutoImage = tutoButton.transform.GetChild(0).gameObject;
        settingsImage = settingsButton.transform.GetChild(0).gameObject;

        starImage = new GameObject[3];
        for (int i = 0; i < 3; i++){
            starImage[i] = StarContainer.transform.GetChild(i).transform.GetChild(0).gameObject;
        }

        GetComponent<CorePauseMenu>().BuildTargetPauseMenu();

        SizePositionSet();
        // Elements zeroed here are the ones AnimationStart scales back to 1: only the play button
        // on the first visit, everything when returning from LevelMenu; other returns start at
        // full size.
        if (!StaticData.gameHasStared){
            playBody.GetComponent<RectTransform>().localScale = Vector3.zero;
        } else if(StaticData.previousScene == "LevelMenu"){
           
            titleBody.GetComponent<RectTransform>().localScale = Vector3.zero;
            settingsImage.GetComponent<RectTransform>().localScale = Vector3.zero;
            playBody.GetComponent<RectTransform>().localScale = Vector3.zero;
            tutoImage.GetComponent<RectTransform>().localScale = Vector3.zero;

            for (int i = 0; i < 3; i++){
                starImage[i].GetComponent<RectTransform>().localScale = Vector3.zero;
            }
        }
        StartCoroutine(AnimationStart());
    }

    /// <summary>
    /// Scale follows canvas height, 70 units less with a banner, capped at 1.7. Example: height 600
    /// without banner gives scale 1.5 and element scale 0.84, stars at y -50, title at -120, play
    /// at -333.3 and both buttons at -514.3.
    /// </summary>
    private void SizePositionSet (){

        float height = canvas.GetComponent<RectTransform>().sizeDelta.y;
        float maxScreenHeight = 400f;

        if (StaticData.bannerloaded){
            height += -70f;
        }
        
        float scale = Mathf.Min(height / maxScreenHeight, 1.7f);
        float defaultScale = 0.56f * scale;


        Title.GetComponent<RectTransform>().localScale = new Vector3(defaultScale, defaultScale, 1f);
        Play.GetComponent<RectTransform>().localScale = new Vector3(defaultScale, defaultScale, 1f);
        settingsButton.GetComponent<RectTransform>().localScale = new Vector3(defaultScale, defaultScale, 1f);
        tutoButton.GetComponent<RectTransform>().localScale = new Vector3(defaultScale, defaultScale, 1f);

        for (int i = 0; i < 3; i++){
            StarContainer.transform.GetChild(i).GetComponent<RectTransform>().localScale = new Vector3(defaultScale, defaultScale, 1f);
        }

        float y = -height * 0.5f / 6f;
        StarContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, y);
        

        y = -height * 0.5f / 2.5f;
        Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, y);

        y = -height / 1.8f;
        Play.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, y);

        Vector2 v = settingsButton.GetComponent<RectTransform>().anchoredPosition;
        v.y = -height * 6f / 7f;
        settingsButton.GetComponent<RectTransform>().anchoredPosition = v;
        tutoButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-v.x, v.y);

        // Only the tutorial gets the larger 0.6 factor with a banner; the other elements keep
        // 0.56.
        if (StaticData.bannerloaded){
            defaultScale = 0.6f * scale;
        }

        GetComponent<TutorialManager>().SetScale(defaultScale);
    }

    IEnumerator WaitForTutorialSetFont(){
        GetComponent<TutorialManager>().SetText();
        yield return null;
        yield return null;

        GetComponent<TutorialManager>().SetFontSize();

    }

	/// <summary>
	/// Load returns true only when no json_save preference exists, so firstLaunch and the
	/// first-tutorial flag both mean no progress has been saved.
	/// </summary>
	void CheckSaveGamesFromServer () {

        firstLaunch = SaveManager.Load();
        StaticData.showFirstTuto = firstLaunch;
    }

	/// <summary>
	/// After 0.3 s, the first visit fades the launch background out over 0.5 s and pops the play
	/// button in after 0.4 s; other visits pop every element at once. Setting gameHasStared at the
	/// end sends later Awake and Start calls down the non-first-visit paths and makes
	/// MainSettingsManager skip loading.
	/// </summary>
	IEnumerator AnimationStart(){

        yield return new WaitForSeconds(0.3f);

        float delay = 0.4f;
        if (!StaticData.gameHasStared){

            LaunchBG.SetActive(true);
            StartCoroutine(StaticMove.ChangeUIObjectOpacity(LaunchBG, false, 0f, delay + 0.1f));
            yield return new WaitForSeconds(delay);
            StartCoroutine(StaticMove.ChangeUIObjectScale(playBody, 1f, MoveWithBounce, delay, false));

        } else {

            StartCoroutine(StaticMove.ChangeUIObjectScale(titleBody, 1f, MoveWithBounce, delay, false));
            StartCoroutine(StaticMove.ChangeUIObjectScale(playBody, 1f, MoveWithBounce, delay, false));
            StartCoroutine(StaticMove.ChangeUIObjectScale(tutoImage, 1f, MoveWithBounce, delay, false));
            StartCoroutine(StaticMove.ChangeUIObjectScale(settingsImage, 1f, MoveWithBounce, delay, false));

            for (int i = 0; i < 3; i++){
                StartCoroutine(StaticMove.ChangeUIObjectScale(starImage[i], 1f, MoveWithBounce, delay, false));
            }
        }

        StaticData.gameHasStared = true;
    }

	public void GoToLevelMenu () {

		// Disabling the button stops a second tap from starting LoadScene again.
		Play.GetComponentInChildren<Button>().enabled = false;
		PlaySound("start");
        StaticData.previousScene = "MainMenu";
        StartCoroutine(LoadScene());
    }
	/// <summary>
	/// Menu elements shrink over 0.4 s and the shadow fades only on a first launch; the scene loads
	/// after that delay and the optional interstitial call.
	/// </summary>
	IEnumerator LoadScene(){

        float delay = 0.4f;

		StartCoroutine(StaticMove.ChangeUIObjectScale(titleBody, 0f, LeaveWithBounce, delay, false));
        StartCoroutine(StaticMove.ChangeUIObjectScale(playBody, 0f, LeaveWithBounce, delay, false));
		StartCoroutine(StaticMove.ChangeUIObjectScale(tutoImage, 0f, LeaveWithBounce, delay, false));
		StartCoroutine(StaticMove.ChangeUIObjectScale(settingsImage, 0f, LeaveWithBounce, delay, false));

		for (int i = 0; i < 3; i++){
			StartCoroutine(StaticMove.ChangeUIObjectScale(starImage[i], 0f, LeaveWithBounce, delay, false));
		}

        if (firstLaunch)
            StartCoroutine(StaticMove.ChangeUIObjectOpacity(ShadowBG, false, 0f, delay));

        yield return new WaitForSeconds(delay);

        if (AdManager.instance != null)
            AdManager.instance.ShowStartInterstitial();

        // Without saved progress the player goes straight to chart 0, level 0 of the Board, marked
        // as a new level.
        if(firstLaunch){
            StaticData.chartNumber = 0;
            StaticData.panelName = StaticLanguage.stageName[0];
            StaticData._chosen_level = 0;
            StaticData.newLevel = true;
            SceneManager.LoadScene("Board");
            
        } else {
            SceneManager.LoadScene("LevelMenu");
        }
        
	}

	public void PlaySound (string sound){
        if (SoundManager.instance == null)
            return;
		SoundManager.instance.PlaySound(sound, 1f);
	}

	/// <summary>
	/// Steps to the next entry of StaticLanguage.languageList, wrapping from the last to index 0; a
	/// language not in the list leaves l at 0 and picks index 1. Example: with 5 entries, index 2
	/// gives 3 and index 4 gives 0.
	/// </summary>
	public void ChangeLanguage (){
		string stringLanguage = StaticLanguage.language;

		int l = 0;
		for (int i = 0; i < StaticLanguage.languageList.Length; i++){
			if (stringLanguage ==  StaticLanguage.languageList[i]) {
				l = i;
				if (l + 1 == StaticLanguage.languageList.Length) {
					l = -1;
				}
				break;
			}
		}
		stringLanguage = StaticLanguage.languageList[l+1];

		StaticLanguage.SetTexts(stringLanguage);

		PlayerPrefs.SetString ("language", stringLanguage);
		StaticLanguage.language = stringLanguage;
		
        // SetLanguage runs afterwards to pick the matching font and may still replace an unlisted
        // language. The player's own pick is not the launch's, so Arabic is not skipped.
        start = false;
        SetLanguage();
        SizePositionSet();
	}


}
