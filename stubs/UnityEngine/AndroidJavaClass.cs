// Stand-in for Unity's AndroidJavaClass, serving only the studio's device-info plugin
// ("games.loop.androidinfos.GetAndroidInfos"): its answers are read from this machine, and
// SetLoopData is recorded and printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        /// <summary>The only Java class this stand-in knows.</summary>
        public const string AndroidInfos = "games.loop.androidinfos.GetAndroidInfos";

        /// <summary>The arguments of the last SetLoopData call, as strings (null before any call).</summary>
        public static string[] LastLoopData;

        /// <summary>Every static call, e.g. "os_version()", "SetLoopData(12, game, 1.0, ...)".</summary>
        public static readonly List<string> Calls = new List<string>();

        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public static void Reset()
        {
            LastLoopData = null;
            Calls.Clear();
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object result = Invoke(methodName, args);
            if (result == null || result is T)
            {
                return (T)result;
            }
            return (T)Convert.ChangeType(result, typeof(T), CultureInfo.InvariantCulture);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        private object Invoke(string methodName, object[] args)
        {
            args = args ?? new object[0];
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Calls.Add(call);
            // An unknown class fails here, on each call, with InvalidOperationException; Unity's
            // AndroidJavaClass looks the class up in its constructor and throws
            // AndroidJavaException there.
            if (className != AndroidInfos)
            {
                throw new InvalidOperationException("[android] no Java class " + className + " (called " + call + ")");
            }
            object result;
            switch (methodName)
            {
                case "os_version":
                    result = Environment.OSVersion.Version.ToString();
                    break;
                case "locale":
                    result = Locale();
                    break;
                case "device":
                    result = Environment.MachineName;
                    break;
                case "build":
                    result = RuntimeInformation.OSDescription;
                    break;
                case "SetLoopData":
                    LastLoopData = Array.ConvertAll(args, a => a == null ? null : Convert.ToString(a, CultureInfo.InvariantCulture));
                    result = null;
                    break;
                default:
                    throw new InvalidOperationException("[android] no static method " + className + "." + call);
            }
            // Each answered call is logged, which Unity's class does not do.
            Debug.Log("[android] " + call + (result == null ? "" : " -> " + result));
            return result;
        }

        /// <summary>The current culture as ll_CC (e.g. fr_FR); en_US when the culture is invariant.</summary>
        private static string Locale()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            if (culture.IsNeutralCulture)
            {
                try
                {
                    culture = CultureInfo.CreateSpecificCulture(culture.Name);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            if (string.IsNullOrEmpty(culture.Name) || culture.IsNeutralCulture)
            {
                return "en_US";
            }
            try
            {
                RegionInfo region = new RegionInfo(culture.Name);
                return culture.TwoLetterISOLanguageName + "_" + region.TwoLetterISORegionName;
            }
            catch (ArgumentException)
            {
                return "en_US";
            }
        }
    }
}
