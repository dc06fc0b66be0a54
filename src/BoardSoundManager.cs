/*
 * Plays one of six assigned clips on this object's AudioSource, chosen by a name string, unless
 * the shared sound setting is off.
 */
using UnityEngine;

public class BoardSoundManager : MonoBehaviour
{
	public AudioClip sized,placed,displaced,hinted,reset, win;
	private AudioSource AS;

	// Use this for initialization
	void Start ()
	{
		AS = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void PlaySound(string sound)
	{
		if(!StaticData.hasSound)
			return;

		// An unknown name leaves the previous clip set, so Play repeats whatever played last.
		if (sound == "sized")
			AS.clip = sized;
		else if (sound == "placed")
			AS.clip = placed;
		else if (sound == "displaced")
			AS.clip = displaced;
		else if (sound == "hint")
			AS.clip = hinted;
		else if (sound == "reset")
			AS.clip = reset;
		else if (sound == "win")
			AS.clip = win;

		AS.Play();
	}
}
