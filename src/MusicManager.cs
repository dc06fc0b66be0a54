/*
 * Plays the clips array one after another on a single AudioSource, as one instance kept across
 * scene loads. PlayMusic starts the current clip, advances a wrapping index and schedules itself
 * again through PlayNextSong after the clip's length plus one second; StopMusic halts both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MusicManager : MonoBehaviour
{

    public static MusicManager instance = null;
    public AudioClip[] clips;
    [HideInInspector]
    public AudioSource AS;
    int currentClip = 0;
    float volume = 0.5f;
    Coroutine co;


    public static MusicManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        //Check if instance already exists
        if (instance != null && instance != this)
        {
            // A second copy destroys itself, so the first instance keeps playing across scene
            // loads.
            Destroy(gameObject);
            return;
        }
        instance = this;
        AS = GetComponent<AudioSource>();
        AS.loop = false;
        AS.volume = volume;
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
        PlayMusic();
    }

    public void PlayMusic()
    {

        if (!StaticData.hasMusic)      
            return;
        

        // Cancelling the pending advance stops an outside call from leaving two chains running,
        // which would skip clips.
        if (co != null)
            StopCoroutine(co);
        AS.clip = clips[currentClip];
        AS.Play();
        currentClip++;
        if (currentClip == clips.Length)
        {
            currentClip = 0;
        }
        co = StartCoroutine(PlayNextSong(AS.clip.length + 1f));
    }

    IEnumerator PlayNextSong(float delay)
    {
        yield return new WaitForSeconds(delay);
        PlayMusic();
    }

    public void StopMusic()
    {
        AS.Stop();
        if (co != null)
        {
            StopCoroutine(co);
        }
    }
}
