// Stand-in for the Unity engine: UnityEngine.Networking.UnityWebRequest (GET over file:// or http:// for real;
// yield Send() to wait) and its DownloadHandler.
using System;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal WebFetch m_Fetch;

        public string text { get { return m_Fetch != null && m_Fetch.IsDone ? WebFetch.Text(m_Fetch.m_Bytes) : null; } }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        WebFetch m_Fetch;
        UnityWebRequestAsyncOperation m_Op;

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest { url = uri }; }

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        // Starts the request; the operation is done when the response is in.
        public UnityWebRequestAsyncOperation Send()
        {
            if (m_Op != null) return m_Op;
            m_Fetch = new WebFetch(url);
            m_Op = new UnityWebRequestAsyncOperation { m_Poll = () => m_Fetch.IsDone };
            downloadHandler.m_Fetch = m_Fetch;
            return m_Op;
        }

        // null until done; then the failure ("HTTP/1.1 404 Not Found", "Cannot connect to destination host") or null.
        public string error { get { return m_Fetch != null && m_Fetch.IsDone ? m_Fetch.Failure("HTTP/1.1 ") : null; } }

        public void Dispose() { }
    }
}
