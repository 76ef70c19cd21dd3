// Stands in for the ToLua LuaInterface runtime: LuaDLL calls, LuaTypes, LuaCSFunction, MonoPInvokeCallbackAttribute.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL, LUA_TBOOLEAN, LUA_TLIGHTUSERDATA, LUA_TNUMBER, LUA_TSTRING, LUA_TTABLE, LUA_TFUNCTION, LUA_TUSERDATA, LUA_TTHREAD,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    // The checks throw C# exceptions; errors reach Lua only through LuaState's wrapper, never by longjmp.
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) => Lua.FromIntPtr(L).GetTop();

        public static LuaTypes lua_type(IntPtr L, int idx) => (LuaTypes)Lua.FromIntPtr(L).Type(idx);

        public static void lua_pushnumber(IntPtr L, double d)
        {
            Lua l = Lua.FromIntPtr(L);
            // Integral values below about 9.2e18 in magnitude are pushed as Lua 5.4 integers, so
            // 3.0 arrives with math.type 'integer' and prints as 3. Lua 5.4's own lua_pushnumber
            // always pushes a float.
            if (d == Math.Floor(d) && Math.Abs(d) < 9.2e18) l.PushInteger((long)d);
            else l.PushNumber(d);
        }

        public static void lua_pushinteger(IntPtr L, long n) => Lua.FromIntPtr(L).PushInteger(n);

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) Lua.FromIntPtr(L).PushNil();
            else Lua.FromIntPtr(L).PushString(s);
        }

        public static void lua_pushboolean(IntPtr L, bool b) => Lua.FromIntPtr(L).PushBoolean(b);

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            double? d = l.ToNumberX(idx);
            if (d == null) throw ArgError(l, idx, "number");
            return d.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(idx) != LuaType.Boolean) throw ArgError(l, idx, "boolean");
            return l.ToBoolean(idx);
        }

        public static ulong tolua_checkuint64(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsInteger(idx)) return (ulong)l.ToInteger(idx);
            if (l.Type(idx) == LuaType.Number) return (ulong)l.ToNumber(idx);
            ulong u;
            if (l.Type(idx) == LuaType.String && ulong.TryParse(l.ToString(idx, false), out u)) return u;
            throw ArgError(l, idx, "uint64");
        }

        public static void tolua_pushuint64(IntPtr L, ulong n) => Lua.FromIntPtr(L).PushInteger((long)n);

        public static int luaL_throw(IntPtr L, string msg)
        {
            LuaState.sError = msg;
            return 0;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            LuaState.sError = msg ?? e.Message;
            return 0;
        }

        internal static LuaException ArgError(Lua l, int idx, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, l.TypeName(idx)));
        }
    }
}
