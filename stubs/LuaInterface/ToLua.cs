// Stands in for the ToLua LuaInterface runtime: ToLua conversions and the table of C# objects Lua holds as userdata.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public static class ToLua
    {
        const int Registry = (int)LuaRegistry.Index;
        static readonly List<object> sObjects = new List<object>();
        static readonly Stack<int> sFree = new Stack<int>();
        static readonly Dictionary<object, int> sIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        internal static void Free(int id)
        {
            lock (sObjects)
            {
                object o = sObjects[id];
                int cur;
                if (o != null && sIds.TryGetValue(o, out cur) && cur == id) sIds.Remove(o);
                sObjects[id] = null;
                sFree.Push(id);
            }
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            object o = ToObject(L, idx);
            Lua l = Lua.FromIntPtr(L);
            if (o == null ? !l.IsNoneOrNil(idx) : !t.IsInstanceOfType(o)) throw LuaDLL.ArgError(l, idx, t.FullName);
            return o;
        }

        public static object ToObject(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            idx = l.AbsIndex(idx);
            if (l.Type(idx) != LuaType.UserData || l.GetMetaField(idx, ".cs") == LuaType.Nil) return null;
            l.Pop(1);
            lock (sObjects) return sObjects[Marshal.ReadInt32(l.ToUserData(idx))];
        }

        public static object ToVarObject(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (l.Type(idx))
            {
                case LuaType.Boolean: return l.ToBoolean(idx);
                case LuaType.Number: return l.ToNumber(idx);
                case LuaType.String: return l.ToString(idx, false);
                case LuaType.UserData: return ToObject(L, idx);
                case LuaType.Function: return new LuaFunction(LuaState.Get(L), l, idx);
                case LuaType.Table: return new LuaTable(LuaState.Get(L), l, idx);
                default: return null;
            }
        }

        public static string CheckString(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.String && t != LuaType.Number) throw LuaDLL.ArgError(l, idx, "string");
            return l.ToString(idx, false);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(idx);
            if (t == LuaType.Function) return new LuaFunction(LuaState.Get(L), l, idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            throw LuaDLL.ArgError(l, idx, "function");
        }

        // A userdata handle to obj; one object keeps one userdata while Lua holds it.
        public static void PushObject(IntPtr L, object obj)
        {
            Lua l = Lua.FromIntPtr(L);
            if (obj == null)
            {
                l.PushNil();
                return;
            }
            l.GetField(Registry, "tolua.ud");
            int id;
            bool known;
            lock (sObjects) known = sIds.TryGetValue(obj, out id);
            if (known && l.RawGetInteger(-1, id) == LuaType.UserData)
            {
                l.Remove(-2);
                return;
            }
            if (known) l.Pop(1);
            lock (sObjects)
            {
                if (sFree.Count > 0) sObjects[id = sFree.Pop()] = obj;
                else
                {
                    id = sObjects.Count;
                    sObjects.Add(obj);
                }
                sIds[obj] = id;
            }
            Marshal.WriteInt32(l.NewUserData(4), id);
            LuaState.PushMeta(l, obj.GetType());
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        // Numbers, strings, bools, enums (as integers), Lua references, lists (as Lua tables), else PushObject.
        public static void Push(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (o)
            {
                case null: l.PushNil(); break;
                case string s: l.PushString(s); break;
                case bool b: l.PushBoolean(b); break;
                case Enum e: l.PushInteger(Convert.ToInt64(e)); break;
                case float or double or decimal: LuaDLL.lua_pushnumber(L, Convert.ToDouble(o)); break;
                case ulong u: l.PushInteger((long)u); break;
                case IConvertible when o.GetType().IsPrimitive: l.PushInteger(Convert.ToInt64(o)); break;
                case LuaBaseRef r: r.Push(l); break;
                case IList list:
                    l.CreateTable(list.Count, 0);
                    for (int i = 0; i < list.Count; i++)
                    {
                        Push(L, list[i]);
                        l.RawSetInteger(-2, i + 1);
                    }
                    break;
                default: PushObject(L, o); break;
            }
        }

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString(o != null ? o.ToString() : "null");
            return 1;
        }
    }
}
