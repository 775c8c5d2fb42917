// Stand-in for the GCloudVoice SDK: one engine that keeps its settings and mic/speaker state and completes room joins and quits through the OnJoinRoomComplete/OnQuitRoomComplete handlers on a later Poll; no audio.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace gcloud_voice
{
    public enum GCloudVoiceMode
    {
        RealTime
    }

    public static class GCloudVoice
    {
        static readonly IGCloudVoice s_Engine = new IGCloudVoice();

        public static IGCloudVoice GetEngine()
        {
            return s_Engine;
        }
    }

    public class IGCloudVoice
    {
        public enum GCloudVoiceCompleteCode
        {
            GV_ON_JOINROOM_SUCC,
            GV_ON_QUITROOM_SUCC
        }

        public delegate void QuitRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);

        public event Action<GCloudVoiceCompleteCode, string, int> OnJoinRoomComplete;   // (code, roomName, memberID)
        public event QuitRoomCompleteHandler OnQuitRoomComplete;

        // Settings and state as given.
        string m_ServerInfo, m_AppId, m_AppKey, m_OpenId;
        GCloudVoiceMode m_Mode;
        int m_MicVolume, m_SpeakerVolume, m_NextMemberId = 1;
        bool m_Initialized, m_Paused, m_MicOpen, m_SpeakerOpen;
        readonly Dictionary<string, int> m_Rooms = new Dictionary<string, int>();   // joined room → member id
        readonly List<Action> m_Completions = new List<Action>();

        internal IGCloudVoice() { }

        public void SetServerInfo(string url) { m_ServerInfo = url; }

        public void SetAppInfo(string appID, string appKey, string openID)
        {
            m_AppId = appID;
            m_AppKey = appKey;
            m_OpenId = openID;
        }

        public void Init()
        {
            m_Initialized = true;
            Debug.Log("GCloudVoice: init app " + m_AppId + " user " + m_OpenId);
        }

        public void SetMode(GCloudVoiceMode mode) { m_Mode = mode; }
        public void SetMicVolume(int vol) { m_MicVolume = vol; }
        public void SetSpeakerVolume(int vol) { m_SpeakerVolume = vol; }
        public void OpenMic() { m_MicOpen = true; }
        public void CloseMic() { m_MicOpen = false; }
        public void OpenSpeaker() { m_SpeakerOpen = true; }
        public void CloseSpeaker() { m_SpeakerOpen = false; }
        public void Pause() { m_Paused = true; }
        public void Resume() { m_Paused = false; }

        public void JoinTeamRoom(string roomName, int msTimeout)
        {
            int member = m_NextMemberId++;
            m_Rooms[roomName] = member;
            Debug.Log("GCloudVoice: joining room " + roomName + " as member " + member);
            m_Completions.Add(() => OnJoinRoomComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC, roomName, member));
        }

        public void QuitRoom(string roomName, int msTimeout)
        {
            int member;
            m_Rooms.TryGetValue(roomName, out member);
            m_Rooms.Remove(roomName);
            m_MicOpen = m_SpeakerOpen = false;
            Debug.Log("GCloudVoice: leaving room " + roomName);
            m_Completions.Add(() => OnQuitRoomComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC, roomName, member));
        }

        // Delivers the completions of the joins and quits made since the last Poll.
        public void Poll()
        {
            if (m_Completions.Count == 0)
            {
                return;
            }
            Action[] due = m_Completions.ToArray();
            m_Completions.Clear();
            foreach (Action complete in due)
            {
                complete();
            }
        }
    }
}
