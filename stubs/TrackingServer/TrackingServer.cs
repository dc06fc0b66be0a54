// Stand-in for the studio's tracking server (audience registration, sessions and push tokens):
// a small HTTP server on loopback that computes its replies from the requests it gets.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;

namespace StandIns
{
    /// <summary>
    /// Serves GET /audience/newuser.php, /audience/newsession.php and /audience/fcm.php on
    /// http://127.0.0.1:PORT/ from a background thread; anything else is 404.
    /// </summary>
    public sealed class TrackingServer
    {
        private static readonly Regex LocaleInUa = new Regex(@"(?<![A-Za-z])[a-z]{2,3}_([A-Z]{2})(?![A-Za-z])");

        private readonly HttpListener listener;
        private readonly Thread thread;
        private readonly ConcurrentDictionary<string, string> countries = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string> tokens = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentQueue<string> requests = new ConcurrentQueue<string>();
        private int lastUserId;

        private TrackingServer(HttpListener listener, int port)
        {
            this.listener = listener;
            Port = port;
            thread = new Thread(Serve) { IsBackground = true, Name = "tracking-server" };
            thread.Start();
        }

        /// <summary>The port listened on.</summary>
        public int Port { get; private set; }

        /// <summary>"127.0.0.1:PORT", the host to send tracking requests to.</summary>
        public string Address
        {
            get { return "127.0.0.1:" + Port; }
        }

        /// <summary>Country code per registered user id.</summary>
        public IReadOnlyDictionary<string, string> Countries
        {
            get { return countries; }
        }

        /// <summary>Push token per user id, as sent to fcm.php.</summary>
        public IReadOnlyDictionary<string, string> Tokens
        {
            get { return tokens; }
        }

        /// <summary>Every request received, as path and query (e.g. "/audience/newsession.php?g=game&amp;u=1").</summary>
        public IReadOnlyCollection<string> Requests
        {
            get { return requests; }
        }

        /// <summary>Starts listening on 127.0.0.1; port 0 picks a free port.</summary>
        public static TrackingServer Start(int port = 0)
        {
            for (int attempt = 0; ; attempt++)
            {
                int chosen = port != 0 ? port : FreePort();
                HttpListener listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + chosen + "/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException) when (port == 0 && attempt < 5)
                {
                    // Someone took the free port between picking and listening: pick again.
                    listener.Close();
                    continue;
                }
                Console.WriteLine("[tracking] listening on http://127.0.0.1:" + chosen + "/");
                return new TrackingServer(listener, chosen);
            }
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return free;
        }

        /// <summary>Stops listening; the background thread ends.</summary>
        public void Stop()
        {
            try
            {
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            thread.Join(2000);
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[tracking] error: " + e.Message);
                    try
                    {
                        context.Response.Abort();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string pathAndQuery = context.Request.RawUrl;
            int mark = pathAndQuery.IndexOf('?');
            string path = mark < 0 ? pathAndQuery : pathAndQuery.Substring(0, mark);
            requests.Enqueue(pathAndQuery);
            Dictionary<string, string> query = ParseQuery(mark < 0 ? string.Empty : pathAndQuery.Substring(mark + 1));
            int status = 200;
            string body;
            if (context.Request.HttpMethod != "GET")
            {
                status = 405;
                body = "{\"error\":\"method not allowed\"}";
            }
            else
            {
                switch (path)
                {
                    case "/audience/newuser.php":
                        body = NewUser(query);
                        break;
                    case "/audience/newsession.php":
                        body = NewSession(query);
                        break;
                    case "/audience/fcm.php":
                        body = Fcm(query, out status);
                        break;
                    default:
                        status = 404;
                        body = "{\"error\":\"not found\"}";
                        break;
                }
            }
            Console.WriteLine("[tracking] GET " + pathAndQuery + " -> " + status + " " + body);
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>A new id; the country is the CC of the first ll_CC locale in ua, left out when there is none.</summary>
        private string NewUser(Dictionary<string, string> query)
        {
            string id = Interlocked.Increment(ref lastUserId).ToString();
            string ua;
            query.TryGetValue("ua", out ua);
            Match match = LocaleInUa.Match(ua ?? string.Empty);
            if (!match.Success)
            {
                return "{\"id\":" + Json(id) + "}";
            }
            string cc = match.Groups[1].Value;
            countries[id] = cc;
            return "{\"id\":" + Json(id) + ",\"cc\":" + Json(cc) + "}";
        }

        /// <summary>The country stored for user u, else the cc given, else none.</summary>
        private string NewSession(Dictionary<string, string> query)
        {
            string user;
            string cc;
            query.TryGetValue("u", out user);
            if (user == null || !countries.TryGetValue(user, out cc))
            {
                query.TryGetValue("cc", out cc);
            }
            return string.IsNullOrEmpty(cc) ? "{}" : "{\"cc\":" + Json(cc) + "}";
        }

        /// <summary>Keeps token t for user u.</summary>
        private string Fcm(Dictionary<string, string> query, out int status)
        {
            string token;
            string user;
            query.TryGetValue("t", out token);
            query.TryGetValue("u", out user);
            if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(user))
            {
                status = 400;
                return "{\"ok\":false}";
            }
            tokens[user] = token;
            status = 200;
            return "{\"ok\":true}";
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string pair in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
                result[key] = value;
            }
            return result;
        }

        private static string Json(string value)
        {
            return JsonSerializer.Serialize(value);
        }
    }
}
