// Stand-in for the Soomla Traceback SDK: Initialize is recorded and printed.
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Traceback
{
    public static class SoomlaTraceback
    {
        /// <summary>Every call, e.g. "Initialize(KEY)".</summary>
        public static readonly List<string> Calls = new List<string>();

        public static void Reset()
        {
            Calls.Clear();
        }

        public static void Initialize(string appKey)
        {
            string call = "Initialize(" + appKey + ")";
            Calls.Add(call);
            Debug.Log("[soomla] " + call);
        }
    }
}
