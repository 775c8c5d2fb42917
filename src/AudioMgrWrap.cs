/*
 * Exposes an AudioMgr class to Lua. Register builds a table of named C# callbacks and three field
 * accessors and hands them to LuaScriptMgr.RegisterLib under the name "AudioMgr". Each callback
 * reads its arguments from the Lua stack by position, with the AudioMgr instance in slot 1 for
 * instance methods. It converts those values to C# types, calls the matching AudioMgr member and
 * pushes any result back. The int each callback returns is the number of values it left on the Lua
 * stack for the caller, following the Lua C function convention.
 */
using System;
using UnityEngine;
using LuaInterface;

public class AudioMgrWrap
{
    /// <summary>
    /// The System.Type that GetClassType hands back to Lua, computed once for the class as a
    /// static.
    /// </summary>
    static Type classType = typeof(AudioMgr);

    public static void Register(IntPtr L)
    {
        // Lua-visible names map onto the static callbacks below by string. Renaming a string
        // changes what Lua scripts must call, while the C# member keeps its own name. "New" is
        // routed to _CreateAudioMgr rather than to a member of the same name.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("Init", Init),
            new LuaMethod("loadres", loadres),
            new LuaMethod("preload", preload),
            new LuaMethod("PauseAll", PauseAll),
            new LuaMethod("PauseBG", PauseBG),
            new LuaMethod("PauseEff", PauseEff),
            new LuaMethod("ResumeBG", ResumeBG),
            new LuaMethod("ResumeEff", ResumeEff),
            new LuaMethod("ResumeAll", ResumeAll),
            new LuaMethod("isMuteAll", isMuteAll),
            new LuaMethod("MuteAll", MuteAll),
            new LuaMethod("UnMuteAll", UnMuteAll),
            new LuaMethod("StopAll", StopAll),
            new LuaMethod("Stop", Stop),
            new LuaMethod("StopBG", StopBG),
            new LuaMethod("StopEff", StopEff),
            new LuaMethod("StartBG", StartBG),
            new LuaMethod("StartEff", StartEff),
            new LuaMethod("isBgMute", isBgMute),
            new LuaMethod("Play_UI", Play_UI),
            new LuaMethod("Play_EFF", Play_EFF),
            new LuaMethod("Play_BG", Play_BG),
            new LuaMethod("Play_Eff_Delay", Play_Eff_Delay),
            new LuaMethod("SetBGVolume", SetBGVolume),
            new LuaMethod("isEffMute", isEffMute),
            new LuaMethod("SetSoundVolume", SetSoundVolume),
            new LuaMethod("ReleaseAudioClips", ReleaseAudioClips),
            new LuaMethod("New", _CreateAudioMgr),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Each field gets a getter and a setter. Instance is static on AudioMgr, while m_bgMute
        // and m_effMute belong to an instance, and their accessors read the stack differently
        // because of that.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("Instance", get_Instance, set_Instance),
            new LuaField("m_bgMute", get_m_bgMute, set_m_bgMute),
            new LuaField("m_effMute", get_m_effMute, set_m_effMute),
        };

        // The last argument names the base type. AudioMgr is registered as deriving only from
        // object, which matches the instance methods below fetching self with GetNetObjectSelf
        // rather than the Unity-object variant used for components.
        LuaScriptMgr.RegisterLib(L, "AudioMgr", typeof(AudioMgr), regs, fields, typeof(object));
    }

    /// <summary>
    /// The attribute marks the static method as callable from native code, which AOT builds under
    /// Mono or IL2CPP need for methods handed to Lua as raw callbacks.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateAudioMgr(IntPtr L)
    {
        // lua_gettop gives the number of values on the stack, which is the argument count for this
        // call. Called as AudioMgr.New() with dot syntax, the count is 0.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            AudioMgr obj = new AudioMgr();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        // Any argument at all is rejected with this error, e.g. AudioMgr.New(1) gives a count of
        // 1.
        LuaDLL.luaL_error(L, "invalid arguments to method: AudioMgr.New");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
        // The property is static, so the stack contents are ignored and whatever AudioMgr.Instance
        // currently holds is pushed as the single result.
        LuaScriptMgr.PushObject(L, AudioMgr.Instance);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_bgMute(IntPtr L)
    {
        // Slot 1 is the value being indexed. GetLuaObject gives its C# counterpart, and a null
        // result is handled by the branch below.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioMgr obj = (AudioMgr)o;

        if (obj == null)
        {
            // On null, the Lua type of slot 1 picks the message. A plain table means the name was
            // looked up on something that is not a wrapped AudioMgr, and anything else is reported
            // as indexing nil.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_bgMute");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_bgMute on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.m_bgMute);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_effMute(IntPtr L)
    {
        // Uses the same slot-1 lookup and the same choice of error message as get_m_bgMute,
        // applied to m_effMute.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioMgr obj = (AudioMgr)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_effMute");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_effMute on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.m_effMute);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Instance(IntPtr L)
    {
        // A Lua assignment such as AudioMgr.Instance = x puts the new value in slot 3, and slot 1
        // is not consulted because the field is static. The converted value replaces the singleton
        // that get_Instance pushes afterwards.
        AudioMgr.Instance = (AudioMgr)LuaScriptMgr.GetNetObject(L, 3, typeof(AudioMgr));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_bgMute(IntPtr L)
    {
        // Mirrors the getter's slot-1 lookup and its two error messages before any write happens.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioMgr obj = (AudioMgr)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_bgMute");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_bgMute on a nil value");
            }
        }

        // The assigned value sits in slot 3, after the instance in slot 1 and the field key in
        // slot 2, as in a Lua __newindex call. GetBoolean converts it to a C# bool.
        obj.m_bgMute = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_effMute(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioMgr obj = (AudioMgr)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_effMute");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_effMute on a nil value");
            }
        }

        // Reads slot 3 as a boolean, the same way set_m_bgMute does.
        obj.m_effMute = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        // The count includes self, so mgr:Init() with colon syntax passes exactly 1 value.
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Slot 1 is fetched as the receiver, with "AudioMgr" given as the expected type name.
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.Init();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int loadres(IntPtr L)
    {
        // Expects two values, self and the audio name, e.g. mgr:loadres("click").
        LuaScriptMgr.CheckArgsCount(L, 2);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        string audioName = LuaScriptMgr.GetLuaString(L, 2);
        obj.loadres(audioName);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int preload(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.preload();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PauseAll(IntPtr L)
    {
        // PauseAll, and the pause, resume, mute, stop and start calls that follow it, take only
        // self and forward nothing else. Except where a bool is pushed, they return 0 results to
        // Lua.
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.PauseAll();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PauseBG(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.PauseBG();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PauseEff(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.PauseEff();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ResumeBG(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.ResumeBG();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ResumeEff(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.ResumeEff();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ResumeAll(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.ResumeAll();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int isMuteAll(IntPtr L)
    {
        // The bool from AudioMgr is pushed as a Lua boolean, and the return of 1 tells Lua there
        // is one result.
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        bool result = obj.isMuteAll();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int MuteAll(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.MuteAll();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UnMuteAll(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.UnMuteAll();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StopAll(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.StopAll();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Stop(IntPtr L)
    {
        // Stop takes self plus a name in slot 2, which is passed through as a string.
        LuaScriptMgr.CheckArgsCount(L, 2);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        string audioName = LuaScriptMgr.GetLuaString(L, 2);
        obj.Stop(audioName);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StopBG(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.StopBG();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StopEff(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.StopEff();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StartBG(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.StartBG();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StartEff(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.StartEff();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int isBgMute(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        // Pushes the bool result as a Lua boolean, the same way isMuteAll does.
        bool result = obj.isBgMute();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Play_UI(IntPtr L)
    {
        // Expects four values: self, name, volume and parent Transform, e.g. mgr:Play_UI("click",
        // 0.5, t).
        LuaScriptMgr.CheckArgsCount(L, 4);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        string audioName = LuaScriptMgr.GetLuaString(L, 2);
        // The Lua number is cast to float before it reaches AudioMgr.
        float volume = (float)LuaScriptMgr.GetNumber(L, 3);
        // Slot 4 is fetched as a Unity object of type Transform.
        Transform parent = (Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(Transform));
        AudioSourceControl result = obj.Play_UI(audioName, volume, parent);
        // The returned AudioSourceControl is pushed so Lua can call the methods that
        // AudioSourceControlWrap registers for that type.
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Play_EFF(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        string audioName = LuaScriptMgr.GetLuaString(L, 2);
        float volume = (float)LuaScriptMgr.GetNumber(L, 3);
        Transform parent = (Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(Transform));
        // Uses the same four slots and conversions as Play_UI, but calls Play_EFF.
        AudioSourceControl result = obj.Play_EFF(audioName, volume, parent);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Play_BG(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        string audioName = LuaScriptMgr.GetLuaString(L, 2);
        // Unlike the other play calls, volume and loop are cast to int, which truncates toward
        // zero. For example, 0.8 becomes 0 and 1.9 becomes 1.
        int volume = (int)LuaScriptMgr.GetNumber(L, 3);
        // Loop is read from slot 4 as an int in the same way, e.g. a Lua value of 1 passes 1.
        int loop = (int)LuaScriptMgr.GetNumber(L, 4);
        AudioSourceControl result = obj.Play_BG(audioName, volume, loop);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Play_Eff_Delay(IntPtr L)
    {
        // Expects six values: self, name, volume, delay time, play time and parent. Slots 3 to 5
        // are each cast to float.
        LuaScriptMgr.CheckArgsCount(L, 6);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        string audioName = LuaScriptMgr.GetLuaString(L, 2);
        float volume = (float)LuaScriptMgr.GetNumber(L, 3);
        float delayTime = (float)LuaScriptMgr.GetNumber(L, 4);
        float playTime = (float)LuaScriptMgr.GetNumber(L, 5);
        Transform parent = (Transform)LuaScriptMgr.GetUnityObject(L, 6, typeof(Transform));
        // Arguments are passed in slot order, with delayTime in slot 4 before playTime in slot 5.
        AudioSourceControl result = obj.Play_Eff_Delay(audioName, volume, delayTime, playTime, parent);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetBGVolume(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        // Reads one number after self, cast to float. SetSoundVolume below follows the same shape.
        float volume = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.SetBGVolume(volume);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int isEffMute(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        bool result = obj.isEffMute();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetSoundVolume(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        float volume = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.SetSoundVolume(volume);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ReleaseAudioClips(IntPtr L)
    {
        // Takes only self and pushes no result.
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioMgr obj = (AudioMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "AudioMgr");
        obj.ReleaseAudioClips();
        return 0;
    }
}
