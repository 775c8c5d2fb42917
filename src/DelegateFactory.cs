/*
 * Turns Lua functions into typed C# delegates, so C# and Unity code can call back into Lua
 * scripts. Register fills the static dict, which maps each supported delegate Type to a factory
 * method. CreateDelegate looks up the requested Type and runs that factory on the given
 * LuaFunction, and Clear empties the map again. Register must run before any CreateDelegate call
 * can succeed, and running it twice without Clear in between throws. Each factory returns a
 * closure of one of three shapes: a bare Call for parameterless delegates, a
 * BeginPCall/push/PCall/EndPCall sequence for delegates with arguments, or that sequence plus
 * PopValues and an unboxing cast when the delegate returns a value.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public static class DelegateFactory
{
    /// <summary>
    /// Signature shared by every factory below: it takes the Lua function to wrap and returns a
    /// delegate of one concrete type, typed only as Delegate so that all factories fit in one
    /// dictionary.
    /// </summary>
    delegate Delegate DelegateValue(LuaFunction func);
    /// <summary>
    /// Shared, process-wide registry keyed by exact delegate Type. A generic delegate is matched
    /// per closed type, so Action&lt;bool&gt; and Action&lt;string&gt; are separate keys, and
    /// Action&lt;int&gt; has no entry at all. Register fills it, CreateDelegate only reads it, and
    /// Clear empties it.
    /// </summary>
    static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();

    /// <summary>
    /// Adds one entry per supported delegate type. Dictionary.Add throws ArgumentException on a key
    /// that is already present, so a second call without Clear fails at the first entry. An entry
    /// added before the throw stays in the map. Supporting a new delegate type takes both a factory
    /// method and a line here; a factory with no line here is never reached through CreateDelegate.
    /// </summary>
    [NoToLuaAttribute]
    public static void Register(IntPtr L)
    {
        // Each key is the delegate's Type and each value is the matching factory, named after that
        // type. A mismatch would not fail here. It would show up as an InvalidCastException when
        // the caller casts the returned Delegate to the type it asked for.
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateValue(Action_GameObject));
        dict.Add(typeof(System.Action), new DelegateValue(Action));
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateValue(UnityEngine_Events_UnityAction));
        dict.Add(typeof(System.Reflection.MemberFilter), new DelegateValue(System_Reflection_MemberFilter));
        dict.Add(typeof(System.Reflection.TypeFilter), new DelegateValue(System_Reflection_TypeFilter));
        dict.Add(typeof(GameMessageFunc), new DelegateValue(GameMessageFunc));
        dict.Add(typeof(Callback), new DelegateValue(Callback));
        dict.Add(typeof(LuaInterface.LuaCSFunction), new DelegateValue(LuaInterface_LuaCSFunction));
        dict.Add(typeof(UIWidget.OnDimensionsChanged), new DelegateValue(UIWidget_OnDimensionsChanged));
        dict.Add(typeof(UIWidget.OnPostFillCallback), new DelegateValue(UIWidget_OnPostFillCallback));
        dict.Add(typeof(UIDrawCall.OnRenderCallback), new DelegateValue(UIDrawCall_OnRenderCallback));
        dict.Add(typeof(UIWidget.HitCheck), new DelegateValue(UIWidget_HitCheck));
        dict.Add(typeof(UIToggle.Validate), new DelegateValue(UIToggle_Validate));
        dict.Add(typeof(OpenViewGuideDelegate), new DelegateValue(OpenViewGuideDelegate));
        // DOTween getter and setter delegates are registered in pairs for each value type that a
        // tween can drive. The pairs cover float, double, int, uint, long, ulong, string, Vector2,
        // Vector3, Vector4, Quaternion, Color, Rect and RectOffset. A tween over any other type
        // gets null back from CreateDelegate.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateValue(DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateValue(DOSetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateValue(DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateValue(DOSetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateValue(DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateValue(DOSetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateValue(DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateValue(DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateValue(DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateValue(DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateValue(DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateValue(DOSetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateValue(DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateValue(DOSetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateValue(DOGetter_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateValue(DOSetter_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateValue(DOGetter_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateValue(DOSetter_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateValue(DOGetter_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateValue(DOSetter_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateValue(DOGetter_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateValue(DOSetter_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateValue(DOGetter_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateValue(DOSetter_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateValue(DOGetter_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateValue(DOSetter_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateValue(DOGetter_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateValue(DOSetter_RectOffset));
        dict.Add(typeof(UIScrollView.OnDragNotification), new DelegateValue(UIScrollView_OnDragNotification));
        dict.Add(typeof(FightMainView.PressHandler), new DelegateValue(FightMainView_PressHandler));
        dict.Add(typeof(RpcNetwork.OnConnected), new DelegateValue(RpcNetwork_OnConnected));
        dict.Add(typeof(RpcNetwork.OnDisconnected), new DelegateValue(RpcNetwork_OnDisconnected));
        dict.Add(typeof(RpcNetwork.OnRecieve), new DelegateValue(RpcNetwork_OnRecieve));
        dict.Add(typeof(System.Action<bool>), new DelegateValue(Action_bool));
        dict.Add(typeof(UIManager.OpenWindowEventHandler), new DelegateValue(UIManager_OpenWindowEventHandler));
        dict.Add(typeof(UIManager.CloseWindowEventHandler), new DelegateValue(UIManager_CloseWindowEventHandler));
        dict.Add(typeof(EventDelegate.Callback), new DelegateValue(EventDelegate_Callback));
        dict.Add(typeof(UIProgressBar.OnDragFinished), new DelegateValue(UIProgressBar_OnDragFinished));
        dict.Add(typeof(UIEventListener.VoidDelegate), new DelegateValue(UIEventListener_VoidDelegate));
        dict.Add(typeof(UIEventListener.BoolDelegate), new DelegateValue(UIEventListener_BoolDelegate));
        dict.Add(typeof(UIEventListener.FloatDelegate), new DelegateValue(UIEventListener_FloatDelegate));
        dict.Add(typeof(UIEventListener.VectorDelegate), new DelegateValue(UIEventListener_VectorDelegate));
        dict.Add(typeof(UIEventListener.ObjectDelegate), new DelegateValue(UIEventListener_ObjectDelegate));
        dict.Add(typeof(UIEventListener.KeyCodeDelegate), new DelegateValue(UIEventListener_KeyCodeDelegate));
        dict.Add(typeof(UIPanel.OnGeometryUpdated), new DelegateValue(UIPanel_OnGeometryUpdated));
        dict.Add(typeof(UIPanel.OnClippingMoved), new DelegateValue(UIPanel_OnClippingMoved));
        dict.Add(typeof(UIPanel.OnCreateMaterial), new DelegateValue(UIPanel_OnCreateMaterial));
        dict.Add(typeof(UIDrawCall.OnCreateDrawCall), new DelegateValue(UIDrawCall_OnCreateDrawCall));
        dict.Add(typeof(UILabel.ModifierFunc), new DelegateValue(UILabel_ModifierFunc));
        dict.Add(typeof(UIGrid.OnReposition), new DelegateValue(UIGrid_OnReposition));
        dict.Add(typeof(System.Comparison<UnityEngine.Transform>), new DelegateValue(Comparison_Transform));
        dict.Add(typeof(TestLuaDelegate.VoidDelegate), new DelegateValue(TestLuaDelegate_VoidDelegate));
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateValue(Camera_CameraCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateValue(AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateValue(AudioClip_PCMSetPositionCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateValue(Application_LogCallback));
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateValue(Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(System.Action<string>), new DelegateValue(Action_string));
        dict.Add(typeof(System.Action<int, string>), new DelegateValue(Action_int_string));
        dict.Add(typeof(System.Action<string, string, string>), new DelegateValue(Action_string_string_string));
        dict.Add(typeof(System.Action<string, string>), new DelegateValue(Action_string_string));
    }

    /// <summary>
    /// Entry point used to get a delegate of type t that forwards to func. The lookup is exact, so
    /// a subtype or a different generic instantiation finds nothing. A new delegate object is built
    /// on every call, so two calls with the same func return two distinct instances.
    /// </summary>
    [NoToLuaAttribute]
    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        DelegateValue value = null;

        // A miss logs the type's full name and returns null instead of throwing, so callers must
        // check the result. A miss happens for any type not registered, and for every type before
        // Register runs or after Clear.
        if (!dict.TryGetValue(t, out value))
        {
            Debugger.LogError("Delegate {0} not register", t.FullName);
            return null;
        }

        // The factory wraps func without calling it; the Lua function runs only later, when the
        // returned delegate is invoked.
        return value(func);
    }

/// <summary>
/// Template for the argument-passing wrappers. On invoke, BeginPCall yields a stack index top and
/// the arguments are pushed in parameter order. PCall(top, 1) then runs the function, and the 1
/// must equal the number of values pushed. EndPCall(top) closes the call. For example, invoking
/// with a GameObject pushes exactly one value and passes count 1. Pushing a second value without
/// raising the count would leave the Lua function and the count out of step.
/// </summary>
public static Delegate Action_GameObject(LuaFunction func)
{
    Action<UnityEngine.GameObject> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// Parameterless delegates skip the manual stack steps and go through func.Call(). Whatever the Lua
/// function returns is ignored here.
/// </summary>
public static Delegate Action(LuaFunction func)
{
    Action fn = () =>
    {
        func.Call();
    };

    return fn;
}

public static Delegate UnityEngine_Events_UnityAction(LuaFunction func)
{
    UnityEngine.Events.UnityAction fn = () =>
    {
        func.Call();
    };

    return fn;
}

/// <summary>
/// Returns a bool, so unlike the void wrappers it reads results with PopValues(top) after PCall and
/// before EndPCall(top). This order lets the results be collected relative to the same top index
/// that the call began from. param0 is pushed with PushObject and param1 with PushVarObject.
/// </summary>
public static Delegate System_Reflection_MemberFilter(LuaFunction func)
{
    System.Reflection.MemberFilter fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.PushObject(l, param0);
        LuaScriptMgr.PushVarObject(l, param1);
        func.PCall(top, 2);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        // This unboxing cast succeeds only if the first Lua result came back as a boxed bool. Any
        // other boxed type throws InvalidCastException, and a null first element throws
        // NullReferenceException inside the delegate's caller.
        return (bool)objs2[0];
    };

    return fn;
}

public static Delegate System_Reflection_TypeFilter(LuaFunction func)
{
    System.Reflection.TypeFilter fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        // TypeFilter follows the same two-argument, bool-result path as MemberFilter. The
        // difference is that param0, a Type, goes through Push rather than PushObject.
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.PushVarObject(l, param1);
        func.PCall(top, 2);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        return (bool)objs2[0];
    };

    return fn;
}

/// <summary>
/// One-argument void wrapper. The argument is pushed with PushObject, and the Lua function's
/// results are never read.
/// </summary>
public static Delegate GameMessageFunc(LuaFunction func)
{
    GameMessageFunc fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.PushObject(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate Callback(LuaFunction func)
{
    Callback fn = () =>
    {
        func.Call();
    };

    return fn;
}

/// <summary>
/// Wraps a Lua function as an LuaCSFunction. The state handle param0 is pushed as the single
/// argument, and the first Lua result is unboxed to int.
/// </summary>
public static Delegate LuaInterface_LuaCSFunction(LuaFunction func)
{
    LuaInterface.LuaCSFunction fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        // Unboxing to int requires a boxed int exactly; a boxed double or long with the same
        // numeric value still throws InvalidCastException.
        return (int)objs2[0];
    };

    return fn;
}

public static Delegate UIWidget_OnDimensionsChanged(LuaFunction func)
{
    UIWidget.OnDimensionsChanged fn = () =>
    {
        func.Call();
    };

    return fn;
}

public static Delegate UIWidget_OnPostFillCallback(LuaFunction func)
{
    // Five arguments are pushed in declaration order and the count passed to PCall is 5, so the
    // Lua function receives them as its first through fifth parameters. The first two use Push and
    // the last three use PushObject.
    UIWidget.OnPostFillCallback fn = (param0, param1, param2, param3, param4) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        LuaScriptMgr.PushObject(l, param2);
        LuaScriptMgr.PushObject(l, param3);
        LuaScriptMgr.PushObject(l, param4);
        func.PCall(top, 5);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIDrawCall_OnRenderCallback(LuaFunction func)
{
    UIDrawCall.OnRenderCallback fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// HitCheck and UIToggle.Validate below share the one-argument, bool-result shape. The answer is
/// taken from the Lua function's first return value.
/// </summary>
public static Delegate UIWidget_HitCheck(LuaFunction func)
{
    UIWidget.HitCheck fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        return (bool)objs2[0];
    };

    return fn;
}

public static Delegate UIToggle_Validate(LuaFunction func)
{
    UIToggle.Validate fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        return (bool)objs2[0];
    };

    return fn;
}

public static Delegate OpenViewGuideDelegate(LuaFunction func)
{
    OpenViewGuideDelegate fn = () =>
    {
        func.Call();
    };

    return fn;
}

/// <summary>
/// Getter shape: func.Call() returns the Lua results as an object array, and only element 0 is
/// used. Extra return values are dropped.
/// </summary>
public static Delegate DOGetter_float(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<float> fn = () =>
    {
        object[] objs0 = func.Call();
        // If the Lua function returns nothing, objs0[0] depends on the array Call produces: an
        // empty array throws IndexOutOfRangeException, and a null array throws
        // NullReferenceException. A result of another boxed numeric type fails the float unbox.
        return (float)objs0[0];
    };

    return fn;
}

/// <summary>
/// Setter shape: DOTween passes the new value, and it is pushed as the one argument with count 1.
/// Nothing is read back, so a Lua return value has no effect on the tween.
/// </summary>
public static Delegate DOSetter_float(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<float> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_double(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<double> fn = () =>
    {
        object[] objs0 = func.Call();
        return (double)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_double(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<double> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_int(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<int> fn = () =>
    {
        object[] objs0 = func.Call();
        return (int)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_int(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<int> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_uint(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<uint> fn = () =>
    {
        object[] objs0 = func.Call();
        return (uint)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_uint(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<uint> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_long(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<long> fn = () =>
    {
        object[] objs0 = func.Call();
        return (long)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_long(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<long> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_ulong(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<ulong> fn = () =>
    {
        object[] objs0 = func.Call();
        return (ulong)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_ulong(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<ulong> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// For string, and for the RectOffset, Material and other reference types below, the cast is a
/// reference conversion rather than an unbox. A null result passes through as null, while a
/// non-string result throws InvalidCastException.
/// </summary>
public static Delegate DOGetter_string(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<string> fn = () =>
    {
        object[] objs0 = func.Call();
        return (string)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_string(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<string> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_Vector2(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<UnityEngine.Vector2> fn = () =>
    {
        object[] objs0 = func.Call();
        // Struct results such as Vector2, Vector3, Vector4, Quaternion, Color and Rect are
        // unboxed. The object in objs0[0] must already be a boxed instance of that exact struct.
        return (UnityEngine.Vector2)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_Vector2(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<UnityEngine.Vector2> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_Vector3(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<UnityEngine.Vector3> fn = () =>
    {
        object[] objs0 = func.Call();
        return (UnityEngine.Vector3)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_Vector3(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<UnityEngine.Vector3> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_Vector4(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<UnityEngine.Vector4> fn = () =>
    {
        object[] objs0 = func.Call();
        return (UnityEngine.Vector4)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_Vector4(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<UnityEngine.Vector4> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_Quaternion(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> fn = () =>
    {
        object[] objs0 = func.Call();
        return (UnityEngine.Quaternion)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_Quaternion(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_Color(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<UnityEngine.Color> fn = () =>
    {
        object[] objs0 = func.Call();
        return (UnityEngine.Color)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_Color(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<UnityEngine.Color> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_Rect(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = () =>
    {
        object[] objs0 = func.Call();
        return (UnityEngine.Rect)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_Rect(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        // The Rect setter is the only DOSetter here that uses PushValue instead of Push. Changing
        // the helper changes which conversion the Rect goes through on its way into Lua.
        LuaScriptMgr.PushValue(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate DOGetter_RectOffset(LuaFunction func)
{
    DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = () =>
    {
        object[] objs0 = func.Call();
        return (UnityEngine.RectOffset)objs0[0];
    };

    return fn;
}

public static Delegate DOSetter_RectOffset(LuaFunction func)
{
    DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        // RectOffset is pushed with PushObject, which matches how the other reference-typed
        // arguments in this file are passed.
        LuaScriptMgr.PushObject(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// Another parameterless notification forwarded through func.Call(). Any value the Lua function
/// returns is ignored.
/// </summary>
public static Delegate UIScrollView_OnDragNotification(LuaFunction func)
{
    UIScrollView.OnDragNotification fn = () =>
    {
        func.Call();
    };

    return fn;
}

public static Delegate FightMainView_PressHandler(LuaFunction func)
{
    FightMainView.PressHandler fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate RpcNetwork_OnConnected(LuaFunction func)
{
    RpcNetwork.OnConnected fn = () =>
    {
        func.Call();
    };

    return fn;
}

public static Delegate RpcNetwork_OnDisconnected(LuaFunction func)
{
    RpcNetwork.OnDisconnected fn = () =>
    {
        func.Call();
    };

    return fn;
}

/// <summary>
/// The received data is pushed with PushObject as the single argument; nothing comes back from Lua.
/// </summary>
public static Delegate RpcNetwork_OnRecieve(LuaFunction func)
{
    RpcNetwork.OnRecieve fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.PushObject(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// Passes the bool argument to Lua through Push. The Lua function's results are not read.
/// </summary>
public static Delegate Action_bool(LuaFunction func)
{
    Action<bool> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// The window open and close handlers both push their one argument with PushObject and ignore Lua's
/// results.
/// </summary>
public static Delegate UIManager_OpenWindowEventHandler(LuaFunction func)
{
    UIManager.OpenWindowEventHandler fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.PushObject(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIManager_CloseWindowEventHandler(LuaFunction func)
{
    UIManager.CloseWindowEventHandler fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.PushObject(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate EventDelegate_Callback(LuaFunction func)
{
    EventDelegate.Callback fn = () =>
    {
        func.Call();
    };

    return fn;
}

public static Delegate UIProgressBar_OnDragFinished(LuaFunction func)
{
    UIProgressBar.OnDragFinished fn = () =>
    {
        func.Call();
    };

    return fn;
}

/// <summary>
/// UIEventListener wrappers pass the sender first and the event detail second, in the delegate's
/// parameter order. The count is 2 for every variant except VoidDelegate, which passes 1.
/// </summary>
public static Delegate UIEventListener_VoidDelegate(LuaFunction func)
{
    UIEventListener.VoidDelegate fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIEventListener_BoolDelegate(LuaFunction func)
{
    UIEventListener.BoolDelegate fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIEventListener_FloatDelegate(LuaFunction func)
{
    UIEventListener.FloatDelegate fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIEventListener_VectorDelegate(LuaFunction func)
{
    UIEventListener.VectorDelegate fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIEventListener_ObjectDelegate(LuaFunction func)
{
    UIEventListener.ObjectDelegate fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIEventListener_KeyCodeDelegate(LuaFunction func)
{
    UIEventListener.KeyCodeDelegate fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate UIPanel_OnGeometryUpdated(LuaFunction func)
{
    UIPanel.OnGeometryUpdated fn = () =>
    {
        func.Call();
    };

    return fn;
}

public static Delegate UIPanel_OnClippingMoved(LuaFunction func)
{
    UIPanel.OnClippingMoved fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// The only wrapper that expects a Unity object back. The first Lua result is cast to Material,
/// where null is accepted and any non-Material object throws InvalidCastException.
/// </summary>
public static Delegate UIPanel_OnCreateMaterial(LuaFunction func)
{
    UIPanel.OnCreateMaterial fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        return (UnityEngine.Material)objs2[0];
    };

    return fn;
}

public static Delegate UIDrawCall_OnCreateDrawCall(LuaFunction func)
{
    // Three arguments are pushed with count 3, and nothing is read back.
    UIDrawCall.OnCreateDrawCall fn = (param0, param1, param2) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        LuaScriptMgr.Push(l, param2);
        func.PCall(top, 3);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// Returns the Lua function's first result as the modified string. A nil result passes through as
/// null if PopValues yields a null element.
/// </summary>
public static Delegate UILabel_ModifierFunc(LuaFunction func)
{
    UILabel.ModifierFunc fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        return (string)objs2[0];
    };

    return fn;
}

public static Delegate UIGrid_OnReposition(LuaFunction func)
{
    UIGrid.OnReposition fn = () =>
    {
        func.Call();
    };

    return fn;
}

/// <summary>
/// Comparison contract from .NET: a negative result puts param0 before param1, zero treats them as
/// equal, and a positive result puts param0 after param1. For example, a Lua function returning -1
/// for (a, b) sorts a first. The value must unbox as int exactly.
/// </summary>
public static Delegate Comparison_Transform(LuaFunction func)
{
    System.Comparison<UnityEngine.Transform> fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        object[] objs2 = func.PopValues(top);
        func.EndPCall(top);
        return (int)objs2[0];
    };

    return fn;
}

public static Delegate TestLuaDelegate_VoidDelegate(LuaFunction func)
{
    TestLuaDelegate.VoidDelegate fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate Camera_CameraCallback(LuaFunction func)
{
    UnityEngine.Camera.CameraCallback fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// The sample buffer is pushed as a single array argument through PushArray, with count 1. No
/// result is read back.
/// </summary>
public static Delegate AudioClip_PCMReaderCallback(LuaFunction func)
{
    UnityEngine.AudioClip.PCMReaderCallback fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.PushArray(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// The position argument is pushed with Push as the one parameter.
/// </summary>
public static Delegate AudioClip_PCMSetPositionCallback(LuaFunction func)
{
    UnityEngine.AudioClip.PCMSetPositionCallback fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate Application_LogCallback(LuaFunction func)
{
    // Three arguments are pushed in declaration order with count 3, so the Lua function receives
    // them positionally in that order.
    UnityEngine.Application.LogCallback fn = (param0, param1, param2) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        LuaScriptMgr.Push(l, param2);
        func.PCall(top, 3);
        func.EndPCall(top);
    };

    return fn;
}

public static Delegate Application_AdvertisingIdentifierCallback(LuaFunction func)
{
    // Same three-argument, no-result shape as the log callback above.
    UnityEngine.Application.AdvertisingIdentifierCallback fn = (param0, param1, param2) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        LuaScriptMgr.Push(l, param2);
        func.PCall(top, 3);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// One string argument, pushed with Push. A null string is handed to Push unchanged.
/// </summary>
public static Delegate Action_string(LuaFunction func)
{
    Action<string> fn = (param0) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        func.PCall(top, 1);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// The int goes first and the string second, matching Action&lt;int, string&gt;'s parameter order
/// and the count of 2.
/// </summary>
public static Delegate Action_int_string(LuaFunction func)
{
    Action<int, string> fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// Three string arguments are pushed in order with count 3; the Lua function's results are
/// discarded.
/// </summary>
public static Delegate Action_string_string_string(LuaFunction func)
{
    Action<string, string, string> fn = (param0, param1, param2) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        LuaScriptMgr.Push(l, param2);
        func.PCall(top, 3);
        func.EndPCall(top);
    };

    return fn;
}

/// <summary>
/// Two string arguments are pushed with count 2. This is a separate registration from the
/// three-string and one-string Actions, because the dictionary matches exact closed types.
/// </summary>
public static Delegate Action_string_string(LuaFunction func)
{
    Action<string, string> fn = (param0, param1) =>
    {
        int top = func.BeginPCall();
        IntPtr l = func.GetLuaState();
        LuaScriptMgr.Push(l, param0);
        LuaScriptMgr.Push(l, param1);
        func.PCall(top, 2);
        func.EndPCall(top);
    };

    return fn;
}

    /// <summary>
    /// Empties the registry. Until Register runs again, every CreateDelegate call logs an error and
    /// returns null. Delegates created earlier keep working, because each one holds its own
    /// LuaFunction rather than going back to the map. Calling Clear before a second Register is
    /// what keeps Dictionary.Add from throwing on duplicate keys.
    /// </summary>
    public static void Clear()
    {
        dict.Clear();
    }
}
