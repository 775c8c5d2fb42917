// Stand-in for the Unity engine: WWW (a real fetch over file:// or http://; yield it to wait).
using System;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly WebFetch m_Fetch;
        readonly string m_Url;

        public WWW(string url)
        {
            m_Fetch = new WebFetch(url);
            m_Url = url;
        }

        // Form-style escaping: space as '+', others as %xx (lower-case hex), as Unity.
        public static string EscapeURL(string s) { return System.Web.HttpUtility.UrlEncode(s); }

        // No download cache here: the same as new WWW(url).
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

        public bool isDone { get { return m_Fetch.IsDone; } }
        public override bool keepWaiting { get { return !isDone; } }

        // null until done; then the failure ("404 Not Found", "Couldn't open file ...") or null.
        public string error { get { return isDone ? m_Fetch.Failure("") : null; } }
        public byte[] bytes { get { return isDone && m_Fetch.m_Error == null ? m_Fetch.m_Bytes ?? new byte[0] : new byte[0]; } }
        public string text { get { return isDone && m_Fetch.m_Error == null ? WebFetch.Text(m_Fetch.m_Bytes) : ""; } }
        // The download read as a bundle file; null until done, on a failure or when it is not a bundle.
        public AssetBundle assetBundle { get { return isDone && m_Fetch.m_Error == null ? AssetBundle.Read(m_Url, WebFetch.Text(m_Fetch.m_Bytes)) : null; } }

        public void Dispose() { }
    }
}
