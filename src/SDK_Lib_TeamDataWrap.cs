/// <summary>
/// Exposes SDK.Lib.TeamData to Lua through ToLua. Register must be given the LuaState to build the
/// class table. Each static wrapper checks the argument count and reads the arguments from fixed
/// Lua stack slots, with slot 1 holding the TeamData instance. It converts the remaining slots,
/// forwards the call to the instance method and returns the number of values it pushed back to Lua.
/// Any C# exception is caught and raised in Lua as an error.
/// </summary>
public class SDK_Lib_TeamDataWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // Opens the Lua class table for TeamData with object as its base type. Every RegFunction
        // call that follows attaches to this table until EndClass closes it, so new registrations
        // must stay between the two calls.
        L.BeginClass(typeof(SDK.Lib.TeamData), typeof(object), null);
        L.RegFunction("init", init);
        L.RegFunction("dispose", dispose);
        L.RegFunction("EnterTeam", EnterTeam);
        L.RegFunction("LeaveTeam", LeaveTeam);
        L.RegFunction("InviteJoinTeam", InviteJoinTeam);
        L.RegFunction("TeamEnterRoom", TeamEnterRoom);
        L.RegFunction("ChangeNickname", ChangeNickname);
        L.RegFunction("ViewFriendList", ViewFriendList);
        // Lua scripts create instances by calling TeamData.New(), which runs the constructor
        // wrapper below.
        L.RegFunction("New", _CreateSDK_Lib_TeamData);
        // Lua's tostring on a TeamData instance goes through ToLua's shared formatter.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }

    /// <summary>
    /// This attribute lets the static method be handed to native Lua as a callback, which
    /// ahead-of-time compiled Mono targets require.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateSDK_Lib_TeamData(System.IntPtr L)
    {
        try
        {
            // lua_gettop returns how many arguments Lua passed. New accepts none, so
            // TeamData.New() builds an object and TeamData.New(5) falls through to the error
            // below.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                SDK.Lib.TeamData obj = new SDK.Lib.TeamData();
                LuaInterface.ToLua.PushObject(L, obj);
                // Returning 1 tells Lua that one value, the new object, is on the stack.
                return 1;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.TeamData.New");
        }
        catch (System.Exception e)
        {
            // Turns the C# exception into a Lua error instead of letting it unwind through native
            // Lua frames.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int init(System.IntPtr L)
    {
        try
        {
            // The count includes the instance in slot 1, so Lua must call obj:init() with colon
            // syntax for the check to pass.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            obj.init();
            // Returning zero means nothing is passed back to Lua.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int dispose(System.IntPtr L)
    {
        try
        {
            // As in init, the only argument is the instance itself.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            obj.dispose();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int EnterTeam(System.IntPtr L)
    {
        try
        {
            // Expects three slots: the instance, a number and a string, as in obj:EnterTeam(12,
            // "abc").
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            // luaL_checknumber gives a double, and the cast truncates toward zero, so 12.9 arrives
            // as 12.
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            string arg1 = LuaInterface.ToLua.CheckString(L, 3);
            obj.EnterTeam(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int LeaveTeam(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            obj.LeaveTeam();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int InviteJoinTeam(System.IntPtr L)
    {
        try
        {
            // Expects two slots: the instance and one string.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.InviteJoinTeam(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int TeamEnterRoom(System.IntPtr L)
    {
        try
        {
            // Expects the instance alone, as obj:TeamEnterRoom().
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            obj.TeamEnterRoom();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ChangeNickname(System.IntPtr L)
    {
        try
        {
            // Expects two slots: the instance and the new name string.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.ChangeNickname(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ViewFriendList(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SDK.Lib.TeamData obj = (SDK.Lib.TeamData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.TeamData));
            // The number is truncated to uint in the same way as in EnterTeam.
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.ViewFriendList(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
