// Stand-in for iTween: ValueTo (a float tweened over frames, reported by SendMessage to the named methods) and Stop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutExpo }

    const string TweenType = "valuefloat";   // the one type of tween here
    float m_From, m_To, m_Time = 1f, m_Elapsed;
    EaseType m_Ease = EaseType.easeOutExpo;   // iTween's default
    string m_OnUpdate, m_OnComplete;
    GameObject m_OnUpdateTarget, m_OnCompleteTarget;
    bool m_Stopped;

    // Tweens from "from" to "to" over "time" seconds ("easetype"); each frame sends "onupdate" the value (to
    // "onupdatetarget", else this object), and at the end sends "oncomplete" (to "oncompletetarget", else this object).
    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tw = target.AddComponent<iTween>();
        tw.m_From = Convert.ToSingle(args["from"]);
        tw.m_To = Convert.ToSingle(args["to"]);
        if (args.Contains("time")) tw.m_Time = Convert.ToSingle(args["time"]);
        object ease = args["easetype"];
        if (ease is EaseType e) tw.m_Ease = e;
        else if (ease is string s) tw.m_Ease = (EaseType)Enum.Parse(typeof(EaseType), s, true);
        tw.m_OnUpdate = args["onupdate"] as string;
        tw.m_OnComplete = args["oncomplete"] as string;
        tw.m_OnUpdateTarget = args["onupdatetarget"] as GameObject ?? target;
        tw.m_OnCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    // Stops and removes the object's tweens of that type ("value" ...).
    public static void Stop(GameObject target, string type)
    {
        if (!TweenType.StartsWith(type, StringComparison.OrdinalIgnoreCase)) return;
        foreach (Component c in target.m_Components)
        {
            if (!(c is iTween tw) || tw.m_Stopped) continue;
            tw.m_Stopped = true;
            Destroy(tw);
        }
    }

    void Update()
    {
        if (m_Stopped) return;
        m_Elapsed += Time.deltaTime;
        bool done = m_Elapsed >= m_Time - 1e-4f;
        float f = done ? 1f : m_Elapsed / m_Time;
        if (m_Ease == EaseType.easeOutExpo) f = done ? 1f : 1f - (float)Math.Pow(2, -10 * f);
        Send(m_OnUpdateTarget, m_OnUpdate, m_From + (m_To - m_From) * f);
        if (!done) return;
        m_Stopped = true;
        Send(m_OnCompleteTarget, m_OnComplete, null);
        Destroy(this);
    }

    static void Send(GameObject target, string method, object value)
    {
        if (target != null && !string.IsNullOrEmpty(method)) target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
    }
}
