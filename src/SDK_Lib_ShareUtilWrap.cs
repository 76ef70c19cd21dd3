/// <summary>
/// Exposes SDK.Lib.ShareUtil to Lua through ToLua. Register declares the Lua class and maps each
/// Lua name to a static callback. Each callback reads its arguments from the Lua stack, calls the
/// matching ShareUtil member and returns how many results it pushed. Register must run on a
/// LuaState before Lua code can call New or any method.
/// </summary>
public class SDK_Lib_ShareUtilWrap
{
    public SDK_Lib_ShareUtilWrap()
    {
    }

    public static void Register(LuaInterface.LuaState L)
    {
        // Each RegFunction between BeginClass and EndClass is added to this class's Lua table, so
        // new entries must stay inside that pair.
        L.BeginClass(typeof(global::SDK.Lib.ShareUtil), typeof(object), null);
        L.RegFunction("init", new LuaInterface.LuaCSFunction(init));
        L.RegFunction("dispose", new LuaInterface.LuaCSFunction(dispose));
        L.RegFunction("copy_text_to_clipboard", new LuaInterface.LuaCSFunction(copy_text_to_clipboard));
        L.RegFunction("save_img_to_album", new LuaInterface.LuaCSFunction(save_img_to_album));
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSDK_Lib_ShareUtil));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// The Mono callback attribute lets this static method be passed to native Lua as a function
    /// pointer under ahead-of-time compilation; every callback here carries it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateSDK_Lib_ShareUtil(System.IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments Lua passed, so ShareUtil.New() with none
            // builds an object and returns 1 for the single pushed result.
            int gen_param_count = LuaInterface.LuaDLL.lua_gettop(L);

            if (gen_param_count == 0)
            {
                global::SDK.Lib.ShareUtil gen_ret = new SDK.Lib.ShareUtil();
                LuaInterface.ToLua.PushObject(L, gen_ret);
                return 1;
            }

            // Any other argument count, such as ShareUtil.New(5), ends here as a Lua error.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.ShareUtil.New");
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int init(System.IntPtr L)
    {
        try
        {
            // Argument 1 is the receiver, so share:init() with colon syntax passes exactly one
            // argument; returning 0 tells Lua nothing was pushed back.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShareUtil gen_to_be_invoked = (SDK.Lib.ShareUtil)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShareUtil));
            gen_to_be_invoked.init();
            return 0;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int dispose(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShareUtil gen_to_be_invoked = (SDK.Lib.ShareUtil)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShareUtil));
            gen_to_be_invoked.dispose();
            return 0;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int copy_text_to_clipboard(System.IntPtr L)
    {
        try
        {
            // The receiver and the text make two arguments, as in
            // share:copy_text_to_clipboard("abc").
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SDK.Lib.ShareUtil gen_to_be_invoked = (SDK.Lib.ShareUtil)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShareUtil));
            string gen_param0 = LuaInterface.ToLua.CheckString(L, 2);
            gen_to_be_invoked.copy_text_to_clipboard(gen_param0);
            return 0;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int save_img_to_album(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShareUtil gen_to_be_invoked = (SDK.Lib.ShareUtil)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShareUtil));
            gen_to_be_invoked.save_img_to_album();
            return 0;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }
}
