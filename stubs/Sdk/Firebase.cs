// Stand-in for the Firebase analytics and messaging SDKs: analytics calls are recorded and printed;
// messaging hands one token to each handler that subscribes, on a later engine frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string EventLogin = "login";

        /// <summary>Every call, e.g. "SetUserId(12)", "LogEvent(login)", "LogEvent(D3, reached, 0)".</summary>
        public static readonly List<string> Calls = new List<string>();

        /// <summary>The last id given to SetUserId.</summary>
        public static string UserId { get; private set; }

        public static void Reset()
        {
            Calls.Clear();
            UserId = null;
        }

        private static void Record(string call)
        {
            Calls.Add(call);
            Debug.Log("[firebase] " + call);
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
            Record("SetUserId(" + userId + ")");
        }

        public static void LogEvent(string name)
        {
            Record("LogEvent(" + name + ")");
        }

        public static void LogEvent(string name, string parameterName, double parameterValue)
        {
            Record("LogEvent(" + name + ", " + parameterName + ", " + parameterValue.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
        }

        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            Record("LogEvent(" + name + ", " + parameterName + ", " + parameterValue + ")");
        }
    }
}

namespace Firebase.Messaging
{
    public sealed class TokenReceivedEventArgs : EventArgs
    {
        public TokenReceivedEventArgs(string token)
        {
            Token = token;
        }

        public string Token { get; private set; }
    }

    public static class FirebaseMessaging
    {
        private static readonly List<EventHandler<TokenReceivedEventArgs>> handlers = new List<EventHandler<TokenReceivedEventArgs>>();

        /// <summary>This device's registration token (new on each Reset).</summary>
        public static string Token { get; private set; } = NewToken();

        private static string NewToken()
        {
            return "token-" + Guid.NewGuid().ToString("N");
        }

        /// <summary>New token, handlers dropped.</summary>
        public static void Reset()
        {
            handlers.Clear();
            Token = NewToken();
        }

        /// <summary>Each handler that subscribes hears the token once, on a later frame (if still subscribed).</summary>
        public static event EventHandler<TokenReceivedEventArgs> TokenReceived
        {
            add
            {
                if (value == null)
                {
                    return;
                }
                handlers.Add(value);
                Engine.Later(() =>
                {
                    if (!handlers.Contains(value))
                    {
                        return;
                    }
                    Debug.Log("[firebase] TokenReceived(" + Token + ")");
                    value(null, new TokenReceivedEventArgs(Token));
                });
            }
            remove
            {
                handlers.Remove(value);
            }
        }
    }
}
