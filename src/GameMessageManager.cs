/*
 * Sends game messages to registered C# and Lua handlers, either at once through ExecuteMsg or
 * later through a queue that OnUpdate drains each frame. Each GameMessageType value has its own
 * table keyed by message id, and several registrations for the same id are combined into one
 * multicast delegate. Messages come from a static pool and ExecuteMsg returns them to it, so a
 * message must not be kept after it has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public sealed class GameMessage
{
    /// <summary>
    /// This pool is shared by all messages and refilled by Release, so a reused instance still
    /// holds old values until CreateMessage sets them again.
    /// </summary>
    static SimpleObjectPool<GameMessage> _msgPool = new SimpleObjectPool<GameMessage>(10);

    /// <summary>
    /// Resets every field, including the delay counter and the released flag, because the instance
    /// may be one that has already run.
    /// </summary>
    public static GameMessage CreateMessage(GameMessageType type, int id, object param, float delayTime = 0, object protoObj = null) 
    {
        var msg =  _msgPool.Get();
        msg.mParam = param;
        msg.mID = id;
        msg.mType = type;
        msg.mDelayElapsedTime = 0;
        msg.mDelayTime = delayTime;
        msg._released = false;
        msg._protoObj = protoObj;
        return msg;
    }

    /// <summary>
    /// The flag makes a second Release do nothing, so one instance is never put in the pool twice.
    /// </summary>
    public void Release() 
    {
        if (_released)
        {
            return;
        }
        _released = true;
        _msgPool.Release(this);
    }

    GameMessageType mType;

    int mID;

    object mParam;

    float mDelayTime;

    float mDelayElapsedTime;

    bool _released;

    object _protoObj;

    /// <summary>
    /// Adds this frame's deltaTime and reports true while the total is still below the delay, so it
    /// must be called once per frame. With a delay of 0.5 and frames of 0.2, the totals are 0.2 and
    /// 0.4 (still delayed), then 0.6 (ready). A delay of 0 is ready on the first call.
    /// </summary>
    public bool IsDelayExec()
    {
        bool isDelay = false;
        mDelayElapsedTime += Time.deltaTime;
        if (mDelayElapsedTime < mDelayTime)
        {
            isDelay = true;
        }

        return isDelay;
    }

    public GameMessageType MessageType
    {
        get { return mType; }
    }

    public int ID
    {
        get { return mID; }
    }

    public object Param
    {
        get { return mParam; }
    }

    public object ProtoMsg
    {
        get { return _protoObj; }
    }
}

public class GameMessageManager:  IGlobalComServer
{
    /// <summary>
    /// Indexed by the integer value of GameMessageType. Registrations and messages with a value of
    /// 4 or more are ignored, and each slot stays null until its first registration.
    /// </summary>
    static Dictionary<int , GameMessageFunc>[] mMessageFuncList = new Dictionary<int, GameMessageFunc>[4];

    static readonly Queue< GameMessage> mMessageQueue = new Queue<GameMessage>(30);

    /// <summary>
    /// The Lua function that each wrapper from a Lua registration calls.
    /// </summary>
    static Dictionary<GameMessageFunc, LuaInterface.LuaFunction> luawrappers = new Dictionary<GameMessageFunc, LuaInterface.LuaFunction>();

    #region interface

    public void OnAwake() { }

    public void OnStart() 
    {
        mMessageQueue.Clear();
    }

    public void OnDestroy() {}

    public void Enable(bool b) { }

    public void OnRestart() 
    {
        ClearAllMessage();
    }

    public void OnApplicationQuit() { }

    public void OnApplicationFocus(bool isFocus) { }

    #endregion

    #region 注册消息相关

    public static void UnRegistMessage(GameMessageType msgType, int msgID, LuaInterface.LuaFunction luafunc)
    {
        var type = (int)msgType;
        if (type < mMessageFuncList.Length)
        {
            var msgList = mMessageFuncList[type];
            if (msgList != null && msgList.ContainsKey(msgID))
            {
                GameMessageFunc delegats = null;
                // This removes the latest wrapper registered for the given luafunc under this type and id.
                if (msgList[msgID] != null)
                {
                    foreach (var d in msgList[msgID].GetInvocationList())
                    {
                        LuaInterface.LuaFunction f;
                        if (luawrappers.TryGetValue((GameMessageFunc)d, out f) && object.Equals(f, luafunc))
                        {
                            delegats = (GameMessageFunc)d;
                        }
                    }
                }
                if (delegats != null)
                {
                    // Delegate.Remove returns null once the last handler is gone, so the id can
                    // remain with a null value, which ExecuteMsg and IsHandlerExists both check
                    // for.
                    msgList[msgID] = (GameMessageFunc)Delegate.Remove(msgList[msgID], delegats);
                    luawrappers.Remove(delegats);
                }
            }
        }

    }
    public static void RegistMessage(GameMessageType type, int msgID, LuaInterface.LuaFunction luafunc)
    {
        var t = (int)type;
        if (t < mMessageFuncList.Length)
        {
            if (mMessageFuncList[t] == null)
            {
                mMessageFuncList[t] = new Dictionary<int, GameMessageFunc>();
            }
            var msgList = mMessageFuncList[t];

            // Each call creates a new closure; luawrappers keeps the Lua function it calls, so
            // UnRegistMessage can find it for Delegate.Remove.
            GameMessageFunc newFunc = (o) => { luafunc.Call(o); };
            luawrappers[newFunc] = luafunc;

            // Delegate.Combine appends, so handlers run in registration order, and registering one
            // Lua function twice makes it run twice per message.
            if (msgList.ContainsKey(msgID))
            {
                 msgList[msgID] = (GameMessageFunc)Delegate.Combine(msgList[msgID], newFunc);
            }
            else
            {
                msgList[msgID] = newFunc;
            }
        }
    }


    /// <summary>
    /// The int, ClientC2S and ClientC2C overloads all use the Client table, so ids from these enums
    /// that share a numeric value also share handlers.
    /// </summary>
    public static void RegistMessage(int msgID,LuaInterface.LuaFunction luaFunc)
    {
        RegistMessage(GameMessageType.Client, msgID, luaFunc);
    }

    public static void RegistMessage(ClientC2S msgID, LuaInterface.LuaFunction luaFunc)
    {
        RegistMessage(GameMessageType.Client, (int)msgID, luaFunc);
    }

    public static void UnRegistMessage(ClientC2S msgID, LuaInterface.LuaFunction luaFunc)
    {
        UnRegistMessage(GameMessageType.Client, (int)msgID, luaFunc);
    }

    public static void RegistMessage(ClientC2C msgID, LuaInterface.LuaFunction luaFunc)
    {
        RegistMessage(GameMessageType.Client, (int)msgID, luaFunc);
    }

    public static void UnRegistMessage(ClientC2C msgID, LuaInterface.LuaFunction luaFunc)
    {
        UnRegistMessage(GameMessageType.Client, (int)msgID, luaFunc);
    }



    public static void RegistMessage(ClientMsg msgID, GameMessageFunc msgFunc)
    {
        RegistMessage(GameMessageType.Client, (int)msgID, msgFunc);
    }

    public static void UnRegistMessage(ClientMsg msgID, GameMessageFunc msgFunc)
    {
        UnRegistMessage(GameMessageType.Client, (int)msgID, msgFunc);
    }

    /// <summary>
    /// The caller's own delegate is stored with no wrapper, so UnRegistMessage must be given that
    /// same delegate to remove it.
    /// </summary>
    public static void RegistMessage(GameMessageType type, int msgID, GameMessageFunc msgFunc)
    {
        var t = (int)type;
        if (t < mMessageFuncList.Length)
        {
            if (mMessageFuncList[t] == null)
            {
                mMessageFuncList[t] = new Dictionary<int, GameMessageFunc>();
            }
            var msgList = mMessageFuncList[t];
            if (msgList.ContainsKey(msgID))
            {
                msgList[msgID] = (GameMessageFunc)Delegate.Combine(msgList[msgID], msgFunc);
            }
            else
            {
                msgList[msgID] = msgFunc;
            }
        }
    }

    public static void UnRegistMessage(GameMessageType msgType, int msgID, GameMessageFunc msgFunc)
    {
        var type = (int)msgType;
        if (type < mMessageFuncList.Length)
        {
            var msgList = mMessageFuncList[type];
            if (msgList != null && msgList.ContainsKey(msgID))
            {
                // Removing a delegate that was never added leaves the entry unchanged.
                msgList[msgID] = (GameMessageFunc)Delegate.Remove(msgList[msgID], msgFunc);
              
            }
        }
    }

    /// <summary>
    /// Clears every registration and the Lua wrapper table but leaves the queue alone, so messages
    /// already dispatched still run later and find no handler.
    /// </summary>
    public static void ClearAllMessage()
    {
        for(int i=0;i<mMessageFuncList.Length;i++)
        {
            if (mMessageFuncList[i] != null)
            {
                mMessageFuncList[i].Clear();
                mMessageFuncList[i] = null;
            }
        }

        luawrappers.Clear();
    }

    #endregion

    #region 派发/执行消息

    public static void DispatchMsg(GameMessage msg)
    {
        mMessageQueue.Enqueue(msg);
    }
    /// <summary>
    /// Runs the handlers at once and never checks the message's delay. The finally block always
    /// releases the message, whether a handler exists or not and whether it throws.
    /// </summary>
    public static void ExecuteMsg(GameMessage msg)
    {
        try
        {
            if ((int)msg.MessageType < mMessageFuncList.Length)
            {
                var msgFuncs = mMessageFuncList[(int)msg.MessageType];
                GameMessageFunc msgHandler ;

                if (msgFuncs != null && msgFuncs.TryGetValue(msg.ID, out msgHandler))
                {
                    if (msgHandler == null)
                        return;
                
                    try
                    {
                        // If one handler in a multicast list throws, the handlers after it do not
                        // run. The exception is logged rather than passed on, so the OnUpdate loop
                        // keeps going.
                        msgHandler(msg);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError(ex);
                    }
                }
            }
        }
        finally
        {
            if (msg != null)
            {
                msg.Release();
            }
        }
    }
    /// <summary>
    /// An id whose handlers were all removed counts as having none. Unlike ExecuteMsg, this call
    /// does not release the message.
    /// </summary>
    public static bool IsHandlerExists(GameMessage msg)
    {
        if(msg==null)
        {
            throw new ArgumentNullException("msg");
        }

        if ((int)msg.MessageType < mMessageFuncList.Length)
        {
            var msgFuncs = mMessageFuncList[(int)msg.MessageType];
            GameMessageFunc msgHandler;

            if (msgFuncs != null && msgFuncs.TryGetValue(msg.ID, out msgHandler))
            {
                return msgHandler != null;
            }
        }
        return false;
    }

    public static GameMessage GetMessage(ServerMsg msgID, object msgParam, float delayTime = 0) 
    {
        return GetMessage(GameMessageType.Server, (int)msgID, msgParam, delayTime);
    }

    public static GameMessage GetMessage(ClientMsg msgID, object msgParam, float delayTime = 0)
    {
        return GetMessage(GameMessageType.Client, (int)msgID, msgParam, delayTime);
    }

    static GameMessage GetMessage(GameMessageType msgType, int msgID, object msgParam, float msgDelayTime, object protoObj = null)
    {
        var msg = GameMessage.CreateMessage(msgType, msgID, msgParam, msgDelayTime, protoObj);
        return msg;
    }

    /// <summary>
    /// The delay is stored on the message, but ExecuteMsg ignores it, so the handlers run at once.
    /// </summary>
    public static void ExecuteMsg(ClientMsg msgId, object msgParam, float delay = 0)
    {
        GameMessage gameMsg = GetMessage(msgId, msgParam, delay);
        ExecuteMsg(gameMsg);
    }
    public static void DispatchMsg(ClientMsg msgId, object msgParam, float delay = 0)
    {
        GameMessage gameMsg = GetMessage(msgId, msgParam, delay);
        DispatchMsg(gameMsg);
    }

    #endregion

    public void OnUpdate() 
    {
        // The count is taken before the loop, so delayed messages put back in the queue, and
        // messages dispatched by handlers during this pass, wait for the next frame instead of
        // being seen again in this one.
        int queueCount = mMessageQueue.Count;

        for (int i = 0; i < queueCount; ++i)
        {
            GameMessage msg = mMessageQueue.Dequeue();

            // A delayed message goes back to the end of the queue, so ready messages behind it are
            // not held up.
            if (msg.IsDelayExec())
            {
                mMessageQueue.Enqueue(msg);
                continue;
            }

            ExecuteMsg(msg);
           
        }
    }
}
