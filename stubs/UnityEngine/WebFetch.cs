// Stand-in for the Unity engine: the fetch behind WWW and UnityWebRequest (file:// from disk, http(s):// through
// HttpClient) on a worker thread. The setting GAME_HOSTS ("host:port=ip:port,...", an environment variable) maps an
// address the code names to one on this machine, as the device's name resolution would.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal sealed class WebFetch
    {
        static readonly HttpClient s_Http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        readonly Task m_Task;
        volatile bool m_Done;
        internal byte[] m_Bytes;
        internal string m_Error;        // network or file error
        internal long m_Status;         // HTTP status (0 when none)
        internal string m_Reason;

        internal WebFetch(string url)
        {
            m_Task = Task.Run(async () =>
            {
                try
                {
                    await Fetch(url);
                }
                catch (Exception e)
                {
                    m_Error = e is HttpRequestException || e is TaskCanceledException ? "Cannot connect to destination host" : e.Message;
                }
                m_Done = true;
            });
        }

        async Task Fetch(string url)
        {
            if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                m_Error = "URL is not valid: " + url;
                return;
            }
            if (uri.Scheme == Uri.UriSchemeFile)
            {
                string path = uri.LocalPath;
                if (!File.Exists(path)) { m_Error = "Couldn't open file " + path; return; }
                m_Bytes = await File.ReadAllBytesAsync(path);
                return;
            }
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                m_Error = "Unsupported URL: " + url;
                return;
            }
            using (HttpResponseMessage r = await s_Http.GetAsync(Resolve(uri)))
            {
                m_Status = (long)r.StatusCode;
                m_Reason = r.ReasonPhrase;
                m_Bytes = await r.Content.ReadAsByteArrayAsync();
            }
        }

        static Uri Resolve(Uri uri)
        {
            foreach (string pair in (Environment.GetEnvironmentVariable("GAME_HOSTS") ?? "").Split(','))
            {
                string[] p = pair.Trim().Split('=');
                if (p.Length == 2 && string.Equals(p[0], uri.Authority, StringComparison.OrdinalIgnoreCase))
                {
                    return new Uri(uri.Scheme + "://" + p[1] + uri.PathAndQuery);
                }
            }
            return uri;
        }

        // Polled; a poll waits a moment for the worker, so a polling loop does not spin.
        internal bool IsDone
        {
            get
            {
                if (!m_Done) m_Task.Wait(20);
                return m_Done;
            }
        }

        // The failure once done: the network or file error, else an HTTP error status as httpPrefix + "404 Not Found";
        // null on success.
        internal string Failure(string httpPrefix)
        {
            if (m_Error != null) return m_Error;
            return m_Status >= 400 ? httpPrefix + m_Status + " " + m_Reason : null;
        }

        internal static string Text(byte[] bytes)
        {
            if (bytes == null) return "";
            string s = System.Text.Encoding.UTF8.GetString(bytes);
            return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
        }
    }
}
