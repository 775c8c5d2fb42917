// Stand-in for uLua (LuaInterface): LuaFunction, a Lua function held by a registry reference.
using System;
using System.Collections.Concurrent;
using Lua = KeraLua.Lua;

namespace LuaInterface
{
    public class LuaFunction
    {
        // References dropped by the finalizer thread, released on the main thread by LuaScriptMgr.
        internal static readonly ConcurrentQueue<(IntPtr, int)> Dropped = new ConcurrentQueue<(IntPtr, int)>();

        readonly IntPtr main;
        int reference;

        // Takes a reference to the function at index on L's stack.
        internal LuaFunction(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            main = lua.MainThread.Handle;
            lua.PushCopy(index);
            reference = lua.Ref(KeraLua.LuaRegistry.Index);
        }

        internal bool Alive
        {
            get { return reference > 0 && LuaScriptMgr.IsOpen(main); }
        }

        internal void PushSelf(Lua lua)
        {
            if (Alive)
                lua.RawGetInteger(KeraLua.LuaRegistry.Index, reference);
            else
                lua.PushNil();
        }

        public IntPtr GetLuaState()
        {
            return main;
        }

        // Calls the function with args; returns its results, or null after logging a Lua error.
        public object[] Call(params object[] args)
        {
            if (!Alive)
                return null;
            int top = BeginPCall();
            Lua lua = Lua.FromIntPtr(main);
            int n = args == null ? 0 : args.Length;
            lua.CheckStack(n + 2);
            for (int i = 0; i < n; i++)
                LuaScriptMgr.Push(main, args[i]);
            object[] result = PCall(top, n) ? PopValues(top) : null;
            EndPCall(top);
            return result;
        }

        // Pushes the error handler and the function; returns the old stack top for the other steps.
        // A function of a retired VM pushes nothing, and PCall then calls nothing.
        public int BeginPCall()
        {
            LuaScriptMgr.ReleaseDropped();
            Lua lua = Lua.FromIntPtr(main);
            int top = lua.GetTop();
            if (!Alive)
                return top;
            lua.CheckStack(4);
            LuaScriptMgr.PushTraceback(main);
            PushSelf(lua);
            return top;
        }

        // Calls with the nargs values pushed since BeginPCall; a Lua error is logged and false returned.
        public bool PCall(int oldTop, int nargs)
        {
            if (!Alive)
                return false;
            return LuaScriptMgr.ProtectedCall(main, nargs, oldTop + 1);
        }

        // The results left by PCall, as C# values.
        public object[] PopValues(int oldTop)
        {
            return LuaScriptMgr.PopResults(main, oldTop);
        }

        public void EndPCall(int oldTop)
        {
            Lua.FromIntPtr(main).SetTop(oldTop);
        }

        // Two references to the same Lua function are equal, as when Lua passes one function twice.
        public override bool Equals(object o)
        {
            LuaFunction other = o as LuaFunction;
            if (other == null || other.main != main || !Alive || !other.Alive)
                return ReferenceEquals(this, o);
            Lua lua = Lua.FromIntPtr(main);
            lua.CheckStack(2);
            PushSelf(lua);
            other.PushSelf(lua);
            bool same = lua.RawEqual(-1, -2);
            lua.Pop(2);
            return same;
        }

        public override int GetHashCode()
        {
            if (!Alive)
                return base.GetHashCode();
            Lua lua = Lua.FromIntPtr(main);
            lua.CheckStack(1);
            PushSelf(lua);
            int hash = lua.ToPointer(-1).GetHashCode();
            lua.Pop(1);
            return hash;
        }

        ~LuaFunction()
        {
            if (reference > 0)
                Dropped.Enqueue((main, reference));
        }
    }
}
