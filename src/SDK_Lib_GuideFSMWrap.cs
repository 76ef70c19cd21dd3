/// <summary>
/// Exposes SDK.Lib.GuideFSM to Lua through ToLua. Register binds each Lua name to a static
/// callback, and each callback checks the argument count and types on the Lua stack, calls the
/// matching C# member, and pushes any result. Each callback returns how many values it left on the
/// stack, and each turns a C# exception into a Lua error.
/// </summary>
public class SDK_Lib_GuideFSMWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The class must be registered on a LuaState before Lua code can call GuideFSM.New or
		// these methods.
		L.BeginClass(typeof(SDK.Lib.GuideFSM), typeof(System.Object));
		L.RegFunction("init", init);
		L.RegFunction("dispose", dispose);
		L.RegFunction("enterState", enterState);
		L.RegFunction("getCurGuideState", getCurGuideState);
		L.RegFunction("New", _CreateSDK_Lib_GuideFSM);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSDK_Lib_GuideFSM(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New takes no arguments, so GuideFSM.New() gives a count of 0 and any extra value
			// goes to the error below.
			if (count == 0)
			{
				SDK.Lib.GuideFSM obj = new SDK.Lib.GuideFSM();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.GuideFSM.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int init(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Stack index 1 is the receiver, so Lua calls these with colon syntax, as fsm:init();
			// CheckObject raises a Lua error when that value is not a GuideFSM.
			SDK.Lib.GuideFSM obj = (SDK.Lib.GuideFSM)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.GuideFSM));
			obj.init();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.GuideFSM obj = (SDK.Lib.GuideFSM)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.GuideFSM));
			obj.dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int enterState(System.IntPtr L)
	{
		try
		{
			// Three values are needed: the receiver, the state number and the flag.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SDK.Lib.GuideFSM obj = (SDK.Lib.GuideFSM)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.GuideFSM));
			// Lua numbers arrive as doubles and the cast truncates, so 2.7 becomes state 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.enterState(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getCurGuideState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.GuideFSM obj = (SDK.Lib.GuideFSM)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.GuideFSM));
			SDK.Lib.GuideStateBase o = obj.getCurGuideState();
			// The current state goes back to Lua as one result, matching the return of 1.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
