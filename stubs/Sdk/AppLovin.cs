// Stand-in for the AppLovin SDK: InitializeSdk is recorded and printed.
using System.Collections.Generic;
using UnityEngine;

public static class AppLovin
{
    /// <summary>Every call, e.g. "InitializeSdk".</summary>
    public static readonly List<string> Calls = new List<string>();

    public static void Reset()
    {
        Calls.Clear();
    }

    public static void InitializeSdk()
    {
        Calls.Add("InitializeSdk");
        Debug.Log("[applovin] InitializeSdk");
    }
}
