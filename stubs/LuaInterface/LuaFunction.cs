// Stands in for the ToLua LuaInterface runtime: references to Lua functions and tables, and DelegateFactory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using KeraLua;

namespace LuaInterface
{
    // Two references to one Lua value are equal.
    public class LuaBaseRef : IDisposable
    {
        const int Registry = (int)LuaRegistry.Index;
        internal readonly LuaState mState;
        int mRef;
        readonly IntPtr mPtr;

        internal LuaBaseRef(LuaState state, Lua l, int idx)
        {
            mState = state;
            mPtr = l.ToPointer(idx);
            l.PushCopy(idx);
            mRef = l.Ref(LuaRegistry.Index);
        }

        // On the main thread of the state, the state's own stack is used.
        internal Lua Push(Lua l = null)
        {
            if (mState.mLua == null || mRef == 0) throw new LuaException("the Lua state or reference is disposed");
            l = l ?? mState.mLua;
            l.RawGetInteger(Registry, mRef);
            return l;
        }

        public void Dispose()
        {
            if (mRef != 0 && mState.mLua != null) mState.mLua.Unref(LuaRegistry.Index, mRef);
            mRef = 0;
        }

        public override bool Equals(object o) => o is LuaBaseRef r && r.mState == mState && r.mPtr == mPtr;

        public override int GetHashCode() => mPtr.GetHashCode();
    }

    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(LuaState state, Lua l, int idx) : base(state, l, idx) { }

        // Calls the function in protected mode; a Lua error becomes a LuaException. Numbers come back as double.
        public object[] Call(params object[] args)
        {
            Lua l = mState.mLua;
            int top = l != null ? l.GetTop() : 0;
            Push();
            args = args ?? new object[0];
            if (!l.CheckStack(args.Length + 20)) throw new LuaException("stack overflow");   // room for every argument, plus LUA_MINSTACK for the pushes' own use
            foreach (object a in args) ToLua.Push(l.Handle, a);
            if (l.PCall(args.Length, -1, 0) != LuaStatus.OK)
            {
                string msg = l.ToString(-1, false);
                l.SetTop(top);
                throw new LuaException(msg);
            }
            object[] ret = new object[l.GetTop() - top];
            for (int i = 0; i < ret.Length; i++) ret[i] = ToLua.ToVarObject(l.Handle, top + 1 + i);
            l.SetTop(top);
            return ret;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, Lua l, int idx) : base(state, l, idx) { }

        public object this[string key]
        {
            get
            {
                Lua l = Push();
                LuaState.RawGetField(l, -1, key);
                object o = ToLua.ToVarObject(l.Handle, -1);
                l.Pop(2);
                return o;
            }
            set
            {
                Lua l = Push();
                ToLua.Push(l.Handle, value);
                l.SetField(-2, key);
                l.Pop(1);
            }
        }
    }

    public static class DelegateFactory
    {
        static readonly Dictionary<(Type, LuaFunction), Delegate> sCache = new Dictionary<(Type, LuaFunction), Delegate>();

        // A delegate of type t calling func with its arguments; the same delegate for the same Lua function.
        public static Delegate CreateDelegate(Type t, LuaFunction func)
        {
            if (func == null) return null;
            lock (sCache)
            {
                Delegate d;
                if (sCache.TryGetValue((t, func), out d))
                {
                    func.Dispose();
                    return d;
                }
                System.Reflection.MethodInfo invoke = t.GetMethod("Invoke");
                ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                Expression body = Expression.Call(Expression.Constant(func), typeof(LuaFunction).GetMethod("Call"),
                    Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
                if (invoke.ReturnType != typeof(void))
                {
                    body = Expression.Call(typeof(DelegateFactory).GetMethod("First", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(invoke.ReturnType), body);
                }
                return sCache[(t, func)] = Expression.Lambda(t, body, ps).Compile();
            }
        }

        static T First<T>(object[] ret)
        {
            return ret.Length == 0 || ret[0] == null ? default(T) : ret[0] is T v ? v : (T)Convert.ChangeType(ret[0], typeof(T));
        }

        internal static void Clear(LuaState state)
        {
            lock (sCache)
            {
                foreach ((Type, LuaFunction) k in sCache.Keys.Where(k => k.Item2.mState == state).ToList()) sCache.Remove(k);
            }
        }
    }
}
