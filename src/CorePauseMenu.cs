/*
 * Backs the pause-menu music and sound buttons: each toggle flips a StaticData flag, stores the
 * off state as a PlayerPrefs key, swaps the button sprite and plays a click through SoundManager
 * when one exists. Toggling music also stops or starts MusicManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CorePauseMenu : MonoBehaviour
{
    public Sprite musicSprite, noMusicSprite, soundSprite, noSoundSprite;
    public Image musicImg, soundImg, notImg;
    public SoundManager sm;

    private bool targetBuilt;

    private void SetMusicToggle()
    {
        if (StaticData.hasMusic)
        {
            musicImg.sprite = musicSprite;
        }
        else
        {
            musicImg.sprite = noMusicSprite;
        }
    }

    private void SetSoundToggle()
    {
        if (StaticData.hasSound)
        {
            soundImg.sprite = soundSprite;
        }
        else
        {
            soundImg.sprite = noSoundSprite;
        }
    }

    public void ToggleSound()
    {
        if (StaticData.hasSound)
        {
            // A stored "nosound" key means sound is off; turning sound on deletes it, so an absent
            // key means on.
            PlayerPrefs.SetInt("nosound", 1);
            StaticData.hasSound = false;

            SetSoundToggle();
        }
        else
        {
            StaticData.hasSound = true;

            if (PlayerPrefs.HasKey("nosound"))
            {
                PlayerPrefs.DeleteKey("nosound");
            }

            SetSoundToggle();
            // The click plays only in this branch, after hasSound has been set true.
            PlaySound("toggle");
        }
    }

    public void ToggleMusic()
    {
        // Played before the flag changes, whichever way it goes.
        PlaySound("toggle");

        if (StaticData.hasMusic)
        {
            PlayerPrefs.SetInt("nomusic", 1);
            StaticData.hasMusic = false;

            SetMusicToggle();

            if (MusicManager.instance != null)
            {
                MusicManager.instance.StopMusic();
            }
        }
        else
        {
            StaticData.hasMusic = true;

            if (PlayerPrefs.HasKey("nomusic"))
            {
                PlayerPrefs.DeleteKey("nomusic");
            }

            SetMusicToggle();

            if (MusicManager.instance != null)
            {
                MusicManager.instance.PlayMusic();
            }
        }
    }

    public void BuildTargetPauseMenu()
    {
        // The icons are synced with the saved state only on the first call; later toggles update
        // them directly.
        if (targetBuilt)
        {
            return;
        }

        SetMusicToggle();
        SetSoundToggle();

        targetBuilt = true;
    }

    public void OpenThemesMenu()
    {
        Debug.Log("themes");
    }

    public void ConnectToFB()
    {
        Debug.Log("facebook");
    }

    public void OpenTutorials()
    {
        // Needs a TutorialManager on the same GameObject.
        GetComponent<TutorialManager>().OpenTutorial();
    }

    public void SendEmail()
    {
        Debug.Log("écrire email");

        StartCoroutine(SendingEmail());
    }

    private IEnumerator SendingEmail()
    {
        yield break;
    }

    private void PlaySound(string sound)
    {
        if (SoundManager.instance == null)
        {
            return;
        }

        SoundManager.instance.PlaySound(sound, 1f);
    }
}
