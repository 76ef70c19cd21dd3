// Stands in for the ToLua LuaInterface runtime: the Lua state and class registration, on KeraLua (Lua 5.4).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg) { }
    }

    public class LuaState : IDisposable
    {
        // Lua side: errors recorded by C# functions are raised here, after the C# function has returned.
        const string Boot = @"local rawget, rawequal, error, getmetatable, tostring = rawget, rawequal, error, getmetatable, tostring
local ERR = {}
local function chk(a, ...) if rawequal(a, ERR) then error((...), 2) end return a, ... end
local function wrap(cf) return function(...) return chk(cf(...)) end end
local function index(o, k)
  local mt = getmetatable(o)
  local geti = rawget(mt, '.geti') if geti and type(k) == 'number' then return geti(o, k) end
  while mt do
    local v = rawget(mt, k) if v ~= nil then return v end
    v = rawget(mt, '.get')[k] if v then return v(o) end
    mt = rawget(mt, '.base')
  end
  error('field or property ' .. tostring(k) .. ' does not exist', 2)
end
local function newindex(o, k, v)
  local mt = getmetatable(o)
  local seti = rawget(mt, '.seti') if seti and type(k) == 'number' then return seti(o, k, v) end
  while mt do
    local s = rawget(mt, '.set')[k] if s then return s(o, v) end
    if rawget(mt, '.get')[k] then error('property ' .. tostring(k) .. ' is read-only', 2) end
    mt = rawget(mt, '.base')
  end
  error('field or property ' .. tostring(k) .. ' does not exist', 2)
end
local static = {__index = function(t, k) local g = rawget(t, '.get')[k] if g then return g() end end}
return ERR, wrap, index, newindex, setmetatable({}, {__mode = 'v'}), static";
        const int Registry = (int)LuaRegistry.Index;
        static readonly Dictionary<IntPtr, LuaState> sStates = new Dictionary<IntPtr, LuaState>();
        static readonly KeraLua.LuaFunction sGc = Gc;
        [ThreadStatic] internal static string sError;
        internal Lua mLua;
        readonly List<KeraLua.LuaFunction> mKeep = new List<KeraLua.LuaFunction>();

        public LuaState()
        {
            mLua = new Lua(true);
            mLua.Encoding = System.Text.Encoding.UTF8;
            mLua.LoadString(Boot, "tolua");
            mLua.Call(0, 6);
            foreach (string n in new[] { "static", "ud", "__newindex", "__index", "wrap", "err" })
            {
                mLua.SetField(Registry, "tolua." + n);
            }
            mLua.PushCFunction(sGc);
            mLua.SetField(Registry, "tolua.__gc");
            foreach ((string name, LuaCSFunction f) in new (string, LuaCSFunction)[] { ("__tostring", ToLua.op_ToString), ("geti", ToLua.ListGet), ("seti", ToLua.ListSet), ("count", ToLua.ListCount) })
            {
                PushCSFunction(f);
                mLua.SetField(Registry, "tolua." + name);
            }
            lock (sStates) sStates[mLua.Handle] = this;
        }

        internal static LuaState Get(IntPtr L)
        {
            lock (sStates) return sStates[Lua.FromIntPtr(L).MainThread.Handle];
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            if (mLua.LoadString(chunk, chunkName) != LuaStatus.OK)
            {
                string msg = mLua.ToString(-1);
                mLua.Pop(1);
                throw new LuaException(msg);
            }
            using (LuaFunction f = new LuaFunction(this, mLua, -1))
            {
                mLua.Pop(1);
                return f.Call();
            }
        }

        public object[] DoFile(string fileName)
        {
            // The name is read as a plain path, relative to the working directory, and run under
            // the chunk name "@" plus that path. ToLua's DoFile instead resolves the name through
            // its Lua file loader and search paths.
            return DoString(System.IO.File.ReadAllText(fileName), "@" + fileName);
        }

        // A global function by (dotted) name, or null when there is none.
        public LuaFunction GetFunction(string name)
        {
            mLua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                LuaType t = mLua.Type(-1) == LuaType.Table ? RawGetField(mLua, -1, part) : LuaType.Nil;
                mLua.Remove(-2);
                if (t == LuaType.Nil) break;
            }
            LuaFunction f = mLua.Type(-1) == LuaType.Function ? new LuaFunction(this, mLua, -1) : null;
            mLua.Pop(1);
            return f;
        }

        // A lookup that runs no __index, so it raises no Lua error outside protected mode.
        internal static LuaType RawGetField(Lua l, int idx, string key)
        {
            l.PushString(key);
            return l.RawGet(idx < 0 ? idx - 1 : idx);
        }

        public void Collect()
        {
            mLua.GarbageCollector(LuaGC.Collect, 0);
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            PushMeta(mLua, t);
            if (baseType != null)
            {
                PushMeta(mLua, baseType);
                mLua.SetField(-2, ".base");
            }
            // The class table is bound into nested global tables taken from the type's full name,
            // creating any that are missing. A nested type's '+' is read as '.', and name replaces
            // only the last part. ToLua instead binds the class into the module opened by
            // BeginModule.
            string[] parts = t.FullName.Replace('+', '.').Split('.');
            if (name != null) parts[parts.Length - 1] = name;
            mLua.PushGlobalTable();
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (mLua.GetField(-1, parts[i]) != LuaType.Table)
                {
                    mLua.Pop(1);
                    mLua.NewTable();
                    mLua.PushCopy(-1);
                    mLua.SetField(-3, parts[i]);
                }
                mLua.Remove(-2);
            }
            mLua.PushCopy(-2);
            mLua.SetField(-2, parts[parts.Length - 1]);
            mLua.Pop(1);
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushCSFunction(func);
            mLua.SetField(-2, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            foreach ((string key, LuaCSFunction f) in new[] { (".get", get), (".set", set) })
            {
                if (f == null) continue;
                mLua.GetField(-1, key);
                PushCSFunction(f);
                mLua.SetField(-2, name);
                mLua.Pop(1);
            }
        }

        public void EndClass()
        {
            mLua.Pop(1);
        }

        // Pushes the metatable (= class table) of t, made on first use with its base chain from reflection.
        internal static void PushMeta(Lua l, Type t)
        {
            string key = "cs:" + t.FullName;
            if (l.GetField(Registry, key) == LuaType.Table) return;
            l.Pop(1);
            l.NewTable();
            l.PushString(t.FullName);
            l.SetField(-2, "__name");
            l.PushBoolean(true);
            l.SetField(-2, ".cs");
            l.GetField(Registry, "tolua.static");
            l.SetMetaTable(-2);
            l.NewTable();
            l.SetField(-2, ".get");
            l.NewTable();
            l.SetField(-2, ".set");
            foreach (string n in new[] { "__index", "__newindex", "__gc", "__tostring" })
            {
                l.GetField(Registry, "tolua." + n);
                l.SetField(-2, n);
            }
            if (typeof(System.Collections.IList).IsAssignableFrom(t))
            {
                // C# lists and arrays: list.Count, #list, list[i] from 0, as in ToLua.
                foreach ((string field, string name) in new[] { (".geti", "geti"), (".seti", "seti"), ("__len", "count") })
                {
                    l.GetField(Registry, "tolua." + name);
                    l.SetField(-2, field);
                }
                l.GetField(-1, ".get");
                l.GetField(Registry, "tolua.count");
                l.SetField(-2, "Count");
                l.Pop(1);
            }
            if (t.BaseType != null)
            {
                PushMeta(l, t.BaseType);
                l.SetField(-2, ".base");
            }
            l.PushCopy(-1);
            l.SetField(Registry, key);
        }

        // Pushes a Lua closure around func that raises, on the Lua side, the error func recorded.
        void PushCSFunction(LuaCSFunction func)
        {
            KeraLua.LuaFunction tramp = L => Invoke(func, L);
            mKeep.Add(tramp);
            mLua.GetField(Registry, "tolua.wrap");
            mLua.PushCFunction(tramp);
            mLua.Call(1, 1);
        }

        static int Invoke(LuaCSFunction func, IntPtr L)
        {
            int n;
            try
            {
                n = func(L);
            }
            catch (Exception e)
            {
                n = 0;
                sError = e.Message;
            }
            string err = sError;
            if (err == null) return n;
            sError = null;
            Lua l = Lua.FromIntPtr(L);
            l.GetField(Registry, "tolua.err");
            l.PushString(err);
            return 2;
        }

        [DllImport("lua54", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lua_touserdata(IntPtr L, int idx);

        static int Gc(IntPtr L)
        {
            ToLua.Free(Marshal.ReadInt32(lua_touserdata(L, 1)));
            return 0;
        }

        public void Dispose()
        {
            if (mLua == null) return;
            lock (sStates) sStates.Remove(mLua.Handle);
            DelegateFactory.Clear(this);
            mLua.Close();
            mLua = null;
            mKeep.Clear();
        }
    }
}
