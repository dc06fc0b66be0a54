// Stand-in for the Google Analytics v4 Unity plugin: a tracker component whose screen and event
// hits are recorded and printed.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    private static GoogleAnalyticsV4 instance;

    /// <summary>Sent with every hit; Analytics stamps it with the app version.</summary>
    public string bundleVersion;

    /// <summary>Every hit, e.g. "LogScreen(Menu)", "LogEvent(Game, Level, Won, 3)".</summary>
    public static readonly List<string> Calls = new List<string>();

    public static void Reset()
    {
        Calls.Clear();
    }

    /// <summary>The live tracker, or null when none exists.</summary>
    public static GoogleAnalyticsV4 getInstance()
    {
        return instance;
    }

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    private void Record(string call)
    {
        Calls.Add(call);
        Debug.Log("[ga] " + call + " v" + bundleVersion);
    }

    public void LogScreen(string title)
    {
        Record("LogScreen(" + title + ")");
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Record("LogEvent(" + eventCategory + ", " + eventAction + ", " + eventLabel + ", " + value + ")");
    }
}
