/// <summary>
/// Exposes the static logging methods of SDK.Lib.LoggerTool and a no-argument constructor to Lua.
/// Register binds each callback under a Lua name between BeginClass and EndClass. Each callback
/// reads its arguments from the Lua stack and returns how many values it pushed. Managed exceptions
/// are turned into Lua errors.
/// </summary>
public class SDK_Lib_LoggerToolWrap {
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(SDK.Lib.LoggerTool), typeof(object), null);
        L.RegFunction("log", new global::LuaInterface.LuaCSFunction(SDK_Lib_LoggerToolWrap.log));
        L.RegFunction("warn", new global::LuaInterface.LuaCSFunction(SDK_Lib_LoggerToolWrap.warn));
        L.RegFunction("error", new global::LuaInterface.LuaCSFunction(SDK_Lib_LoggerToolWrap.error));
        L.RegFunction("New", new global::LuaInterface.LuaCSFunction(_CreateSDK_Lib_LoggerTool));
        L.RegFunction("__tostring", new global::LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // EndClass closes the class that BeginClass opened, so it must come after every
        // RegFunction call.
        L.EndClass();
    }

    /// <summary>
    /// Native Lua calls this callback through a function pointer, so it carries the Mono P/Invoke
    /// callback attribute.
    /// </summary>
    [global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
    static int _CreateSDK_Lib_LoggerTool(global::System.IntPtr L)
    {
        try {
            // lua_gettop gives the number of arguments. A bare New() yields 0.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                SDK.Lib.LoggerTool o = new SDK.Lib.LoggerTool();
			    LuaInterface.ToLua.PushObject(L, o);
			    // One value, the new object, was pushed, so 1 is returned.
			    return 1;
            }
            else
            {
                // Any argument, as in New(5) where count is 1, raises a Lua error.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.LoggerTool.New");
            }
        }
        catch(System.Exception e)
        {
            // The exception becomes a Lua error instead of crossing the native boundary.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
    static int log(global::System.IntPtr L)
    {
        try
        {
            // Exactly one argument is required, and it must be a string.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 1);
            SDK.Lib.LoggerTool.log(arg0);
            // Nothing is pushed, so the Lua call returns no values.
            return 0;
        }
        catch(global::System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
    static int warn(global::System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 1);
            // Same checks as log; only the LoggerTool method called differs.
            SDK.Lib.LoggerTool.warn(arg0);
            return 0;
        }
        catch(global::System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.LuaCSFunction))]
    static int error(global::System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 1);
            // Same checks as log, forwarding to error.
            SDK.Lib.LoggerTool.error(arg0);
            return 0;
        }
        catch(global::System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
