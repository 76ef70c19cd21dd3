/// <summary>
/// Exposes SDK.Lib.ShopDataItem to Lua through ToLua, with the ObjectItemBase binding as its Lua
/// base class. Register builds the Lua class table and binds each Lua name to a static callback.
/// Every callback follows the same path: check the argument count, fetch the receiver from stack
/// slot 1, call the same-named ShopDataItem member, push any return value and report the number of
/// results. setSvrItem and setShopId are the only callbacks that take a value besides the receiver;
/// the rest are read-only getters. No state is held here; the Lua state handle is the only thing
/// the callbacks share.
/// </summary>
public class SDK_Lib_ShopDataItemWrap
{
    public SDK_Lib_ShopDataItemWrap()
    {
    }

    public static void Register(LuaInterface.LuaState L)
    {
        // Naming ObjectItemBase as the base type makes Lua lookups on a ShopDataItem fall back to
        // that type's registered members, so base-class methods are not repeated in the list
        // below.
        L.BeginClass(typeof(global::SDK.Lib.ShopDataItem), typeof(global::SDK.Lib.ObjectItemBase), null);
        L.RegFunction("setSvrItem", new LuaInterface.LuaCSFunction(setSvrItem));
        L.RegFunction("getBaseId", new LuaInterface.LuaCSFunction(getBaseId));
        L.RegFunction("getComposeId", new LuaInterface.LuaCSFunction(getComposeId));
        L.RegFunction("getBaseObjectId", new LuaInterface.LuaCSFunction(getBaseObjectId));
        L.RegFunction("getType", new LuaInterface.LuaCSFunction(getType));
        L.RegFunction("getObjSubType", new LuaInterface.LuaCSFunction(getObjSubType));
        L.RegFunction("getObjActiveskinid", new LuaInterface.LuaCSFunction(getObjActiveskinid));
        L.RegFunction("setShopId", new LuaInterface.LuaCSFunction(setShopId));
        L.RegFunction("getShopId", new LuaInterface.LuaCSFunction(getShopId));
        L.RegFunction("getTopType", new LuaInterface.LuaCSFunction(getTopType));
        L.RegFunction("getSubType", new LuaInterface.LuaCSFunction(getSubType));
        L.RegFunction("getTopTypeZeroIndex", new LuaInterface.LuaCSFunction(getTopTypeZeroIndex));
        L.RegFunction("getSubTypeZeroIndex", new LuaInterface.LuaCSFunction(getSubTypeZeroIndex));
        L.RegFunction("getName", new LuaInterface.LuaCSFunction(getName));
        L.RegFunction("getPrice", new LuaInterface.LuaCSFunction(getPrice));
        L.RegFunction("getImage", new LuaInterface.LuaCSFunction(getImage));
        L.RegFunction("getMoney", new LuaInterface.LuaCSFunction(getMoney));
        L.RegFunction("getTicket", new LuaInterface.LuaCSFunction(getTicket));
        L.RegFunction("getPlastic", new LuaInterface.LuaCSFunction(getPlastic));
        L.RegFunction("getMoneyType", new LuaInterface.LuaCSFunction(getMoneyType));
        L.RegFunction("getUsageDesc", new LuaInterface.LuaCSFunction(getUsageDesc));
        L.RegFunction("getAcquireDesc", new LuaInterface.LuaCSFunction(getAcquireDesc));
        // New is registered as a plain function on the class table, so Lua calls it as
        // ShopDataItem.New() with a dot rather than a colon.
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSDK_Lib_ShopDataItem));
        // __tostring sends Lua's tostring on a ShopDataItem userdata to ToLua's op_ToString, which
        // uses the object's ToString.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// Each callback is marked so that native Lua can call the static method through a function
    /// pointer when the build is compiled ahead of time.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateSDK_Lib_ShopDataItem(System.IntPtr L)
    {
        try
        {
            // Only the zero-argument form builds an object; the new instance is pushed as userdata
            // and the 1 returned counts that single result.
            int gen_param_count = LuaInterface.LuaDLL.lua_gettop(L);

            if (gen_param_count == 0)
            {
                global::SDK.Lib.ShopDataItem gen_ret = new SDK.Lib.ShopDataItem();
                LuaInterface.ToLua.PushObject(L, gen_ret);
                return 1;
            }

            // A call such as ShopDataItem.New(3) reaches this line and is raised as a Lua error
            // naming the constructor.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.ShopDataItem.New");
        }
        catch (System.Exception gen_e)
        {
            // The catch turns any .NET exception into a Lua error, so failures surface to the Lua
            // caller instead of unwinding through native frames.
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int setSvrItem(System.IntPtr L)
    {
        try
        {
            // A colon call such as item:setSvrItem(svrItem) puts the receiver in slot 1 and the
            // argument in slot 2, which is why two arguments are required.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            // The second argument must be userdata holding a plane.OneShopItem; CheckObject raises
            // a Lua error for a value of another type.
            plane.OneShopItem gen_param0 = (plane.OneShopItem)LuaInterface.ToLua.CheckObject(L, 2, typeof(plane.OneShopItem));
            gen_to_be_invoked.setSvrItem(gen_param0);
            return 0;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getBaseId(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getBaseId();
            // The uint result goes to Lua as a double, which can hold every uint exactly; for
            // example 4294967295 arrives unchanged.
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getComposeId(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getComposeId();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getBaseObjectId(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getBaseObjectId();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getType(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            // Like the other uint getters, getType is pushed with lua_pushnumber, so the Lua side
            // sees a number with no integer subtype distinction.
            uint gen_ret = gen_to_be_invoked.getType();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getObjSubType(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getObjSubType();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getObjActiveskinid(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getObjActiveskinid();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int setShopId(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            // The Lua number arrives as a double and the cast drops any fraction, so
            // item:setShopId(12.7) stores 12.
            uint gen_param0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            gen_to_be_invoked.setShopId(gen_param0);
            return 0;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getShopId(System.IntPtr L)
    {
        try
        {
            // Passing an extra argument, as in item:getShopId(1), fails the count check before the
            // getter runs.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getShopId();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getTopType(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getTopType();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getSubType(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            // getSubType returns a signed int, so its result is pushed with lua_pushinteger rather
            // than lua_pushnumber; the push call follows the C# return type of each getter.
            int gen_ret = gen_to_be_invoked.getSubType();
            LuaInterface.LuaDLL.lua_pushinteger(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getTopTypeZeroIndex(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            // The zero-index getters also return int and use the same integer push as getSubType.
            int gen_ret = gen_to_be_invoked.getTopTypeZeroIndex();
            LuaInterface.LuaDLL.lua_pushinteger(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getSubTypeZeroIndex(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            int gen_ret = gen_to_be_invoked.getSubTypeZeroIndex();
            LuaInterface.LuaDLL.lua_pushinteger(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getName(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            string gen_ret = gen_to_be_invoked.getName();
            // String results are pushed with lua_pushstring, so Lua receives them as Lua strings.
            LuaInterface.LuaDLL.lua_pushstring(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getPrice(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getPrice();
            // Returning 1 after the push tells Lua that exactly one value, the price, was left on
            // the stack as the call's result.
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getImage(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            string gen_ret = gen_to_be_invoked.getImage();
            LuaInterface.LuaDLL.lua_pushstring(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getMoney(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            // getMoney, getTicket and getPlastic share this shape: one receiver argument in, one
            // uint pushed out as a number.
            uint gen_ret = gen_to_be_invoked.getMoney();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getTicket(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getTicket();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getPlastic(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getPlastic();
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getMoneyType(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            uint gen_ret = gen_to_be_invoked.getMoneyType();
            // The money type is returned as a uint and reaches Lua as a plain number, with the
            // same exact conversion as the other uint getters.
            LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getUsageDesc(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            string gen_ret = gen_to_be_invoked.getUsageDesc();
            // The usage description travels to Lua the same way as getName and getImage, as a
            // single string result.
            LuaInterface.LuaDLL.lua_pushstring(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int getAcquireDesc(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.ShopDataItem gen_to_be_invoked = (SDK.Lib.ShopDataItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::SDK.Lib.ShopDataItem));
            string gen_ret = gen_to_be_invoked.getAcquireDesc();
            // The acquire description is the last getter bound in Register; any getter added later
            // needs both a RegFunction entry there and a callback shaped like this one.
            LuaInterface.LuaDLL.lua_pushstring(L, gen_ret);
            return 1;
        }
        catch (System.Exception gen_e)
        {
            // An exception thrown inside getAcquireDesc surfaces to Lua as an error raised through
            // toluaL_exception, like every other callback in this class.
            return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
        }
    }
}
