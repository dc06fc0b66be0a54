/*
 * Shows and toggles the music and sound settings: each flag is off when its PlayerPrefs key
 * exists, so toggling off writes the key and toggling on deletes it. LoadSettings reads the flags,
 * sets the toggle sprites and fills the labels from StaticLanguage.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsManager : MonoBehaviour {

	public static MusicManager instance = null;

	public Sprite musicSprite;
	public Sprite noMusicSprite;
	public Sprite soundSprite;
	public Sprite noSoundSprite;
	public Image musicImg;
	public Image soundImg;

	public Text musicText;
	public Text soundText;
    public Text privacyText;

	public static MusicManager Instance { get { return instance; } }

	// Use this for initialization
	void Start () {

		LoadSettings();

	}

	/// <summary>
	/// Runs from Start, so flags and labels reflect PlayerPrefs and the current StaticLanguage
	/// texts each time the component starts.
	/// </summary>
	public void LoadSettings (){
		if (PlayerPrefs.HasKey ("nomusic")) {
            StaticData.hasMusic = false;
        } else {
            StaticData.hasMusic = true;
        }
		if (PlayerPrefs.HasKey ("nosound")) {
            StaticData.hasSound = false;
        } else {
            StaticData.hasSound = true;
        }
		if (PlayerPrefs.HasKey ("nonotification")) {
            StaticData.hasNotif = false;
        } else {
            StaticData.hasNotif = true;
        }
		
		SetMusicToggle();
		SetSoundToggle();

		musicText.text = StaticLanguage.music;
		soundText.text = StaticLanguage.sound;
		privacyText.text = StaticLanguage.privacy;
	}

	void SetMusicToggle (){
		if(StaticData.hasMusic){
			musicImg.sprite = musicSprite;
		} else {
			musicImg.sprite = noMusicSprite;
		}
	}
	void SetSoundToggle (){
		if(StaticData.hasSound){
			soundImg.sprite = soundSprite;
		} else {
			soundImg.sprite = noSoundSprite;
		}
	}

	public void ToggleSound (){
		if(StaticData.hasSound){
			// The stored value 1 is never read here; only the key's presence turns sound off.
			PlayerPrefs.SetInt ("nosound", 1);
            StaticData.hasSound =false;
            SetSoundToggle();
		} else {
            StaticData.hasSound = true;
            if (PlayerPrefs.HasKey ("nosound")) {
                PlayerPrefs.DeleteKey ("nosound");
            }
            SetSoundToggle();
		}
	}
	/// <summary>
	/// Besides the flag, key and sprite, music also stops or starts through MusicManager when an
	/// instance exists; sound has no such call.
	/// </summary>
	public void ToggleMusic (){
		if(StaticData.hasMusic){
			PlayerPrefs.SetInt ("nomusic", 1);
            StaticData.hasMusic = false;
			SetMusicToggle();
            if (MusicManager.instance != null)
    			MusicManager.instance.StopMusic();

		} else {
            StaticData.hasMusic = true;
            if (PlayerPrefs.HasKey ("nomusic")) {
                PlayerPrefs.DeleteKey ("nomusic");
            }
            SetMusicToggle();
            if (MusicManager.instance != null)
                MusicManager.instance.PlayMusic();
		}
	}
}
