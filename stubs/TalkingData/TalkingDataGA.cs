// Stand-in for the TalkingData game analytics SDK: TalkingDataGA keeps the session and the events it is given (Events) and logs them; nothing is sent.
using System.Collections.Generic;
using UnityEngine;

public static class TalkingDataGA
{
    // Every OnEvent call in order: event id and a copy of its parameters.
    public static readonly List<KeyValuePair<string, Dictionary<string, object>>> Events = new List<KeyValuePair<string, Dictionary<string, object>>>();

    static string s_AppId, s_Channel;

    public static void OnStart(string appId, string channelId)
    {
        s_AppId = appId;
        s_Channel = channelId;
        Debug.Log("TalkingData: start app " + appId + " channel " + channelId);
    }

    public static void OnEvent(string actionId, Dictionary<string, object> parameters)
    {
        Dictionary<string, object> copy = parameters == null ? null : new Dictionary<string, object>(parameters);
        lock (Events)
        {
            Events.Add(new KeyValuePair<string, Dictionary<string, object>>(actionId, copy));
        }
        Debug.Log("TalkingData: event " + actionId + (copy == null ? "" : " " + MiniJSON.Json.Serialize(copy)));
    }

    public static void OnEnd()
    {
        Debug.Log("TalkingData: end session of app " + s_AppId + " (" + s_Channel + ")");
    }

    public static void OnKill()
    {
        Debug.Log("TalkingData: kill");
    }
}
