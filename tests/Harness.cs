using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIns;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, as a new process would: the game's static state back to its
/// first values, the engine and the SDK stand-ins cleared, and a save file of the test's own.
/// </summary>
public static class Harness
{
    static readonly TrackingServer tracking = TrackingServer.Start();
    static readonly Dictionary<FieldInfo, object> firstValues = Snapshot();

    public static TrackingServer Tracking { get { return tracking; } }

    public static string SaveFile = Path.Combine(Path.GetTempPath(), "hexgame-test-save.json");

    static IEnumerable<FieldInfo> GameStatics()
    {
        return typeof(StaticData).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly);
    }

    static Dictionary<FieldInfo, object> Snapshot()
    {
        return GameStatics().ToDictionary(f => f, f => Copy(f.GetValue(null)));
    }

    static object Copy(object value)
    {
        if (value is Array a)
            return a.Clone();
        if (value is IDictionary d)
            return Activator.CreateInstance(value.GetType(), d);
        return value;
    }

    /// <summary>Launches the game: a first launch unless keepSave, in the given system language.</summary>
    public static void Launch(bool keepSave = false, SystemLanguage language = SystemLanguage.English)
    {
        Fresh(keepSave, language);
        Program.Launch(SaveFile, tracking);
    }

    /// <summary>A new process before the start: nothing built yet.</summary>
    public static void Fresh(bool keepSave = false, SystemLanguage language = SystemLanguage.English)
    {
        Engine.Reset();
        foreach (var pair in firstValues)
            pair.Key.SetValue(null, Copy(pair.Value));
        MoPubAndroid.Reset();
        Firebase.Analytics.FirebaseAnalytics.Reset();
        Firebase.Messaging.FirebaseMessaging.Reset();
        Facebook.Unity.FB.Reset();
        GoogleAnalyticsV4.Reset();
        AndroidJavaClass.Reset();
        UnityEngine.Random.InitState(1);
        Input.touches = new Touch[0];
        Application.systemLanguage = language;
        if (!keepSave && File.Exists(SaveFile))
            File.Delete(SaveFile);
        PlayerPrefs.FilePath = SaveFile;
    }

    /// <summary>Runs frames for that many seconds, then checks that no script threw.</summary>
    public static void Wait(float seconds)
    {
        Engine.Run(seconds);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>Taps the active object of that name, which must be on screen.</summary>
    public static bool Tap(string name)
    {
        GameObject go = Program.Find(name);
        Assert.True(go != null, name + " is not on screen");
        return Finger.Tap(go);
    }

    public static void Drag(string name, float dx, float dy, int frames = 6)
    {
        GameObject go = Program.Find(name);
        Assert.True(go != null, name + " is not on screen");
        Finger.Drag(go, new Vector2(dx, dy), frames);
    }

    /// <summary>The text shown by the active object of that name.</summary>
    public static string TextOf(string name)
    {
        GameObject go = Program.Find(name);
        Assert.True(go != null, name + " is not on screen");
        return go.GetComponent<UnityEngine.UI.Text>().text;
    }
}
