/*
 * Keeps one instance, persisting across scene loads, that plays short interface sounds through a
 * single AudioSource. It picks the clip by a string key such as "open" or "star1". PlaySound does
 * nothing while StaticData.hasSound is false.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{

    public static SoundManager instance = null;

    public AudioSource AS;
    public AudioClip pop;
    public AudioClip poop;
    public AudioClip woosh;
    public AudioClip change;
    public AudioClip back;
    public AudioClip toggle;
    public AudioClip crown;
    public AudioClip crownmenu;
    public AudioClip crownding;
    public AudioClip[] star;

    public static SoundManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        //Check if instance already exists
        if (instance != null && instance != this)
        {
            // A duplicate removes itself, so only the first instance keeps answering through
            // instance.
            Destroy(gameObject);
            return;
        }
        instance = this;

        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
        // AS is assigned here, overwriting any inspector value with this object's AudioSource.
        AS = GetComponent<AudioSource>();
    }

    public void PlaySound(string sound, float volume = 1f)
    {

        if (!StaticData.hasSound)
        {
            return;
        }
        else
        {
            // An unknown key leaves the previous clip in place, so that clip replays at the new
            // volume. The star keys need at least three entries in star.
            if (sound == "open")
            {
                AS.clip = woosh;
            } else
            if (sound == "close")
            {
                AS.clip = poop;
            } else
            if (sound == "start")
            {
                AS.clip = pop;
            } else
            if (sound == "switch")
            {
                AS.clip = change;
            }
            else
            if (sound == "back")
            {
                AS.clip = back;
            }
            else
            if (sound == "toggle")
            {
                AS.clip = toggle;
            }
            else
            if (sound == "crown")
            {
                AS.clip = crown;
            }
            else
            if (sound == "crownmenu")
            {
                AS.clip = crownmenu;
            }
            else
            if (sound == "ding")
            {
                AS.clip = crownding;
            }
            else
            if (sound == "star0")
            {
                AS.clip = star[0];
            }
            else
            if (sound == "star1")
            {
                AS.clip = star[1];
            }
            else
            if (sound == "star2")
            {
                AS.clip = star[2];
            }
        }
        // With one AudioSource, each call replaces the clip and cuts off whatever was playing.
        AS.volume = volume;
        AS.Play();
    }
}
