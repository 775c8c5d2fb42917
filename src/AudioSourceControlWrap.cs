/*
 * Exposes AudioSourceControl, a MonoBehaviour-derived component, to Lua using the same
 * registration pattern as AudioMgrWrap. Register passes typeof(MonoBehaviour) as the base type.
 * Instances must come from C#, for example the values that AudioMgrWrap's play callbacks push,
 * because New only raises an error. Method callbacks fetch self from slot 1 as a Unity object,
 * read the remaining slots in order and forward them. These callbacks push nothing, while the __eq
 * handler pushes a boolean.
 */
using System;
using UnityEngine;
using LuaInterface;

public class AudioSourceControlWrap
{
    static Type classType = typeof(AudioSourceControl);

    public static void Register(IntPtr L)
    {
        // "__eq" is the Lua equality metamethod name, so Lua's == between two wrapped values is
        // routed to Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("stopPlaying", stopPlaying),
            new LuaMethod("Clear", Clear),
            new LuaMethod("Mute", Mute),
            new LuaMethod("Play", Play),
            new LuaMethod("Pause", Pause),
            new LuaMethod("FadeOut", FadeOut),
            new LuaMethod("FadeIn", FadeIn),
            new LuaMethod("New", _CreateAudioSourceControl),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("audioSource", get_audioSource, set_audioSource),
            new LuaField("audioSourceObject", get_audioSourceObject, set_audioSourceObject),
            new LuaField("isPlaying", get_isPlaying, set_isPlaying),
        };

        // The MonoBehaviour base matches the GetUnityObjectSelf calls below, which fetch self as a
        // Unity object.
        LuaScriptMgr.RegisterLib(L, "AudioSourceControl", typeof(AudioSourceControl), regs, fields, typeof(MonoBehaviour));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateAudioSourceControl(IntPtr L)
    {
        // Raises the error for every call to AudioSourceControl.New, whatever arguments are given.
        LuaDLL.luaL_error(L, "AudioSourceControl class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_audioSource(IntPtr L)
    {
        // Follows the same getter pattern as AudioMgrWrap: slot 1 is the instance, and on null the
        // slot's Lua type decides between the two messages.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioSourceControl obj = (AudioSourceControl)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioSource");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioSource on a nil value");
            }
        }

        // Pushes the AudioSource reference held in the field.
        LuaScriptMgr.Push(L, obj.audioSource);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_audioSourceObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioSourceControl obj = (AudioSourceControl)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioSourceObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioSourceObject on a nil value");
            }
        }

        // Pushes the GameObject reference held in the field.
        LuaScriptMgr.Push(L, obj.audioSourceObject);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isPlaying(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioSourceControl obj = (AudioSourceControl)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name isPlaying");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index isPlaying on a nil value");
            }
        }

        // Pushes the field's bool as a Lua boolean.
        LuaScriptMgr.Push(L, obj.isPlaying);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_audioSource(IntPtr L)
    {
        // The setters check slot 1 the same way the getters do before writing anything.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioSourceControl obj = (AudioSourceControl)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioSource");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioSource on a nil value");
            }
        }

        // For ctrl.audioSource = src, src arrives in slot 3 and is fetched as an AudioSource.
        obj.audioSource = (AudioSource)LuaScriptMgr.GetUnityObject(L, 3, typeof(AudioSource));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_audioSourceObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioSourceControl obj = (AudioSourceControl)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioSourceObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioSourceObject on a nil value");
            }
        }

        // Slot 3 is fetched as a GameObject and stored in the field.
        obj.audioSourceObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isPlaying(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AudioSourceControl obj = (AudioSourceControl)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name isPlaying");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index isPlaying on a nil value");
            }
        }

        // Assigns the field from slot 3 without calling any AudioSourceControl method.
        obj.isPlaying = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int stopPlaying(IntPtr L)
    {
        // Expects one value, self, e.g. ctrl:stopPlaying().
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetUnityObjectSelf reads slot 1 as the Unity component receiver, given the type name
        // "AudioSourceControl".
        AudioSourceControl obj = (AudioSourceControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceControl");
        obj.stopPlaying();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AudioSourceControl obj = (AudioSourceControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceControl");
        obj.Clear();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Mute(IntPtr L)
    {
        // Expects self and a boolean in slot 2, e.g. ctrl:Mute(true).
        LuaScriptMgr.CheckArgsCount(L, 2);
        AudioSourceControl obj = (AudioSourceControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceControl");
        bool mute = LuaScriptMgr.GetBoolean(L, 2);
        obj.Mute(mute);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Play(IntPtr L)
    {
        // Argument order here is clip, parent, volume, e.g. ctrl:Play(clip, t, 0.5). This differs
        // from AudioMgr.Play_UI, where volume comes before parent.
        LuaScriptMgr.CheckArgsCount(L, 4);
        AudioSourceControl obj = (AudioSourceControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceControl");
        AudioClip clip = (AudioClip)LuaScriptMgr.GetUnityObject(L, 2, typeof(AudioClip));
        Transform parent = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        float volume = (float)LuaScriptMgr.GetNumber(L, 4);
        obj.Play(clip, parent, volume);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Pause(IntPtr L)
    {
        // Expects self and a boolean in slot 2, forwarded as the pause flag.
        LuaScriptMgr.CheckArgsCount(L, 2);
        AudioSourceControl obj = (AudioSourceControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceControl");
        bool pause = LuaScriptMgr.GetBoolean(L, 2);
        obj.Pause(pause);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int FadeOut(IntPtr L)
    {
        // Expects one number after self, cast to float as the time argument.
        LuaScriptMgr.CheckArgsCount(L, 2);
        AudioSourceControl obj = (AudioSourceControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceControl");
        float time = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.FadeOut(time);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int FadeIn(IntPtr L)
    {
        // Expects five values, e.g. ctrl:FadeIn(clip, t, 0.8, 2.0) passes clip, parent, volume 0.8
        // and time 2.0. The last two are cast to float.
        LuaScriptMgr.CheckArgsCount(L, 5);
        AudioSourceControl obj = (AudioSourceControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioSourceControl");
        AudioClip clip = (AudioClip)LuaScriptMgr.GetUnityObject(L, 2, typeof(AudioClip));
        Transform parent = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        float volume = (float)LuaScriptMgr.GetNumber(L, 4);
        float time = (float)LuaScriptMgr.GetNumber(L, 5);
        obj.FadeIn(clip, parent, volume, time);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast turns any value that is not a UnityEngine.Object into null instead of
        // throwing.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity overloads == for UnityEngine.Object, so a destroyed component compares equal to
        // null. Two null operands are equal, so two non-Unity values give true.
        bool equal = left == right;
        LuaScriptMgr.Push(L, equal);
        return 1;
    }
}
