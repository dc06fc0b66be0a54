// Stand-in for the Facebook SDK for Unity: Init and FetchDeferredAppLinkData answer their callbacks
// on a later engine frame; the deferred link result has no link unless a test sets FB.DeferredLink.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result);

    /// <summary>The answer to a deferred app link fetch.</summary>
    public interface IAppLinkResult
    {
        /// <summary>The JSON as the SDK got it, e.g. {"did_complete":true}.</summary>
        string RawResult { get; }
    }

    public static class FB
    {
        /// <summary>When set, the deferred app link result carries it as "target_url".</summary>
        public static string DeferredLink;

        /// <summary>Every call, e.g. "Init", "ActivateApp", "FetchDeferredAppLinkData".</summary>
        public static readonly List<string> Calls = new List<string>();

        public static bool IsInitialized { get; private set; }

        public static void Reset()
        {
            DeferredLink = null;
            Calls.Clear();
            IsInitialized = false;
        }

        private static void Record(string call)
        {
            Calls.Add(call);
            Debug.Log("[fb] " + call);
        }

        public static void Init(InitDelegate onInitComplete)
        {
            Record("Init");
            Engine.Later(() =>
            {
                IsInitialized = true;
                if (onInitComplete != null)
                {
                    onInitComplete();
                }
            });
        }

        public static void ActivateApp()
        {
            Record("ActivateApp");
        }

        public static class Mobile
        {
            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback)
            {
                Record("FetchDeferredAppLinkData");
                string raw = DeferredLink == null
                    ? "{\"did_complete\":true}"
                    : "{\"did_complete\":true,\"target_url\":" + JsonSerializer.Serialize(DeferredLink) + "}";
                Engine.Later(() =>
                {
                    Debug.Log("[fb] deferred app link: " + raw);
                    if (callback != null)
                    {
                        callback(new AppLinkResult(raw));
                    }
                });
            }
        }

        private sealed class AppLinkResult : IAppLinkResult
        {
            public AppLinkResult(string raw)
            {
                RawResult = raw;
            }

            public string RawResult { get; private set; }
        }
    }
}
