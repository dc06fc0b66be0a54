using UnityEngine;
using ArabicSupport;

/// <summary>
/// Reshapes the text once at start for display in GUIText; changes made afterwards are not
/// reapplied.
/// </summary>
public class FixGUITextCS : MonoBehaviour {

    public string text;
    public bool tashkeel = true;
    public bool hinduNumbers = true;

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<GUIText>().text = ArabicFixer.Fix(text, tashkeel, hinduNumbers);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
