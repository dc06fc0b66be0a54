/*
 * Drives a three-page tutorial panel: it localizes and sizes its texts, slides the panel in, steps
 * between pages with fades and arrow changes, and slides it out again. OpenTutorial resets to page
 * 0 and starts ShowTutorial. NextTuto and PreviousTuto change tutoView and run UpdateTuto, and the
 * tutoAnim flag keeps those transitions from overlapping. CloseTutorial runs HideTutorial, which
 * re-enables the buttons that opening disabled. SetText has to run before OpenTutorial, because it
 * fills the viewText array that OpenTutorial writes to, and tutoView indexes both tutorialSentence
 * and tutoSprite, so each needs at least three entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialManager : MonoBehaviour
{
    public BoardManager bm;
    public GameObject TutoContainer;
    public GameObject TutoBG;
    public GameObject TutoBody;
    public GameObject InstruBody;
    public GameObject TutoFinger;
    public GameObject TutoImage;
    public GameObject TutoButton;
    public GameObject TutoClose;
    public GameObject TutoTitleText;
    public GameObject TutoText;
    public GameObject LeftArrow;
    public GameObject RightArrow;
    public GameObject ViewBody;
    public Text tutoTitleText;
    public Text tutoText;
    public AnimationCurve MoveWithBounce;
    public AnimationCurve LeaveWithBounce;
    public Sprite[] tutoSprite;
    [HideInInspector]
    public bool tutoOpened;
    int tutoView = 0;
    /// <summary>
    /// Holds the Text components of ViewBody's first three children, filled by SetText; only
    /// element 0 receives the page number, and all three receive the font.
    /// </summary>
    Text[] viewText = new Text[3];
    /// <summary>
    /// True while UpdateTuto runs, so page clicks during its 0.8 s transition are ignored.
    /// </summary>
    bool tutoAnim = false;

    public void SetScale(float scale)
    {
        TutoBody.GetComponent<RectTransform>().localScale = new Vector3(scale, scale, 1f);
    }

    public void SetText()
    {
        //find texts
        for(int i = 0; i < 3; i++){
            viewText[i] = ViewBody.transform.GetChild(i).GetComponent<Text>();
        }

        //set language texts
        tutoTitleText.text = StaticLanguage.tutorialTitle;
        // Uses the current tutoView, so re-running SetText keeps the sentence of the page being
        // shown.
        tutoText.text = StaticLanguage.tutorialSentence[tutoView];
        Font font = StaticLanguage.font;

        // Titan and Molto raise the title by 2 units and Noto puts it back at 0; any other style
        // leaves the position unchanged.
        if (StaticLanguage.styleLanguage == styleLanguageEnum.Titan)
        {
            TutoTitleText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 2);
        }
        else if (StaticLanguage.styleLanguage == styleLanguageEnum.Noto)
        {
            TutoTitleText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        }
        else if (StaticLanguage.styleLanguage == styleLanguageEnum.Molto)
        {
            TutoTitleText.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 2);
        }

        //set fonts
        tutoTitleText.font = font;
        tutoText.font = font;
        for (int i = 0; i < 3; i++)
        {
            viewText[i].font = font;
        }

        //set align texts
        if (StaticLanguage.language == "Arabic") tutoTitleText.alignment = TextAnchor.UpperCenter;
    }
    
    public void SetFontSize()
    {
        //find text
        string text = StaticLanguage.tutorialSentence[0];
        // Keeps the longest of the three sentences so one font size fits every page; for example,
        // lengths 40, 95 and 60 pick index 1, and a tie keeps the earlier one because the test is
        // strictly greater.
        for(int i = 1; i < 3; i ++) {
        	if(StaticLanguage.tutorialSentence[i].Length > text.Length) {
				text = StaticLanguage.tutorialSentence[i];
			}
        }
        //set size
        tutoTitleText.fontSize = StaticLanguage.SetFontSize(StaticLanguage.tutorialTitle, tutoTitleText, 1);
        tutoText.fontSize = StaticLanguage.SetFontSize(text, tutoText, 2);

        // Arabic replaces the computed sizes with fixed sizes of 32 and 18.
        if (StaticLanguage.language == "Arabic")
        {
            tutoTitleText.fontSize = 32;
            tutoText.fontSize = 18;
        }
    }

    public void OpenTutorial()
    {
        // These stay disabled during the slide-in; ShowTutorial re-enables TutoBG after 0.4 s and
        // HideTutorial re-enables the rest.
        TutoButton.GetComponent<Button>().enabled = false;
        TutoBG.GetComponent<Button>().enabled = false;

        if (!StaticData.isMenuScene)
            bm.settingsBG.GetComponent<Button>().enabled = false;

        tutoOpened = true;
        PlaySound("open");

        LeftArrow.SetActive(false);
        RightArrow.SetActive(true);
        TutoFinger.SetActive(false);
        tutoView = 0;
        TutoImage.GetComponent<Image>().sprite = tutoSprite[tutoView];
        viewText[0].text = (tutoView + 1).ToString();
        tutoText.text = StaticLanguage.tutorialSentence[tutoView];
        StartCoroutine(ShowTutorial());
    }

    IEnumerator ShowTutorial()
    {
        // The panel starts off to the right at x = 500 and slides to x = 0 in 0.4 s; HideTutorial
        // later sends it to x = -500.
        TutoBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(500, 30);
        TutoContainer.SetActive(true);
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(TutoBody, new Vector2(0, 30), MoveWithBounce, 0.4f));

        // The background fades in only on the first showing or in the menu scene; otherwise it
        // appears at once.
        if (StaticData.showFirstTuto || StaticData.isMenuScene)
        {
            StaticData.showFirstTuto = false;
            StartCoroutine(StaticMove.ChangeUIObjectOpacity(TutoBG, true, 0.6f, 0.7f));
        } else
            TutoBG.SetActive(true);
        
        yield return new WaitForSeconds(0.4f);
        TutoBG.GetComponent<Button>().enabled = true;
    }


    public void NextTuto()
    {
        // Keeps the page within 0 to 2 and drops clicks while a transition runs.
        if (tutoView == 2 || tutoAnim)
            return;

        tutoView++;
        StartCoroutine(UpdateTuto(true));
    }

    public void PreviousTuto()
    {
        if (tutoView == 0 || tutoAnim)
            return;

        tutoView--;
        StartCoroutine(UpdateTuto(false));
    }

    IEnumerator UpdateTuto(bool goRight = true) //goRight: to know if tutorial "changes can" go right or left
    {
        PlaySound("switch");
        tutoAnim = true;

        //animation options
        float delay = 0.4f;
        // Fades the instructions out first, so the content can be swapped while it is invisible.
        StartCoroutine(StaticMove.ChangeUIAlphaOpacity(InstruBody, false, 0f, delay));

        //change objects visibility
        if (goRight && tutoView == 2) 
            RightArrow.SetActive(false);
        else if(!goRight)
        {
            // Going left to page 0 hides the left arrow; going left to page 1 fades out the
            // finger, which only page 2 shows.
            if (tutoView == 0) LeftArrow.SetActive(false);
            else if (tutoView == 1) StartCoroutine(StaticMove.ChangeUIObjectOpacity(TutoFinger, false, 0f, delay));
        }

        yield return new WaitForSeconds(delay);
        //update data
        viewText[0].text = (tutoView+1).ToString();
        tutoText.text = StaticLanguage.tutorialSentence[tutoView];
        TutoImage.GetComponent<Image>().sprite = tutoSprite[tutoView];

        //change objects visibility
        if (tutoView == 0) LeftArrow.SetActive(false);
        else if (tutoView == 2) RightArrow.SetActive(false);

        StartCoroutine(StaticMove.ChangeUIAlphaOpacity(InstruBody, true, 1f, delay));

        // On page 1, brings back the arrow pointing to the page just left: the left arrow when
        // coming from page 0, the right arrow when coming from page 2.
        if (tutoView == 1) { if (goRight) LeftArrow.SetActive(true); else RightArrow.SetActive(true); }
        else if (tutoView == 2) StartCoroutine(StaticMove.ChangeUIObjectOpacity(TutoFinger, true, 1f, delay));

        // The flag clears only after the fade-in ends, 0.8 s after the transition started.
        yield return new WaitForSeconds(delay);
        tutoAnim = false;
    }

    public void CloseTutorial()
    {
        TutoBG.GetComponent<Button>().enabled = false;
        TutoClose.GetComponent<Button>().enabled = false;

        StartCoroutine(HideTutorial());
       
    }

    IEnumerator HideTutorial()
    {
        PlaySound("close");

        StartCoroutine(StaticMove.ChangeUIObjectOpacity(TutoBG, false, 0f, 0.7f));
        StartCoroutine(StaticMove.MoveUIObjectFromAToB(TutoBody, new Vector2(-500, 30), LeaveWithBounce, 0.4f));
        // Waits for the longer of the two animations, the 0.7 s fade, before deactivating the
        // container.
        yield return new WaitForSeconds(0.7f);

        tutoView = 0;
        TutoContainer.SetActive(false);

        //enable buttons
        tutoOpened = false;
        TutoButton.GetComponent<Button>().enabled = true;
        TutoBG.GetComponent<Button>().enabled = true;
        TutoClose.GetComponent<Button>().enabled = true;

        if (!StaticData.isMenuScene)
            bm.settingsBG.GetComponent<Button>().enabled = true;
    }

    void PlaySound(string sound)
    {
		// Sounds are skipped when no SoundManager instance exists.
		if(SoundManager.instance == null)
			return;
        SoundManager.instance.PlaySound(sound, 1f);
    }
}
