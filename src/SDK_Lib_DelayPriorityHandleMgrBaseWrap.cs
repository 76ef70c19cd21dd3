/*
 * Exposes SDK.Lib.DelayPriorityHandleMgrBase to Lua through tolua as a subclass of
 * SDK.Lib.DelayNoOrPriorityHandleMgrBase. Only init, dispose, New and __tostring are bound here.
 * getDebugUniqueId is registered on the base class, and Lua reaches it through the base link that
 * BeginClass sets up. Each callback checks its argument count, fetches the instance from stack
 * index 1, and converts C# exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class SDK_Lib_DelayPriorityHandleMgrBaseWrap
{
	public SDK_Lib_DelayPriorityHandleMgrBaseWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// init and dispose are bound again here, so Lua calls on this class go straight to these
		// wrappers, which cast to this type.
		L.BeginClass(typeof(SDK.Lib.DelayPriorityHandleMgrBase), typeof(SDK.Lib.DelayNoOrPriorityHandleMgrBase), null);
		L.RegFunction("init", new LuaCSFunction(SDK_Lib_DelayPriorityHandleMgrBaseWrap.init));
		L.RegFunction("dispose", new LuaCSFunction(SDK_Lib_DelayPriorityHandleMgrBaseWrap.dispose));
		L.RegFunction("New", new LuaCSFunction(SDK_Lib_DelayPriorityHandleMgrBaseWrap._CreateSDK_Lib_DelayPriorityHandleMgrBase));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSDK_Lib_DelayPriorityHandleMgrBase(IntPtr L)
	{
		int result;
		try
		{
			// Zero arguments only, and anything else raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SDK.Lib.DelayPriorityHandleMgrBase o = new SDK.Lib.DelayPriorityHandleMgrBase();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.DelayPriorityHandleMgrBase.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions thrown by the C# constructor surface as Lua errors.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int init(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if argument 1 is not of this type.
			SDK.Lib.DelayPriorityHandleMgrBase delayPriorityHandleMgrBase = (SDK.Lib.DelayPriorityHandleMgrBase)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DelayPriorityHandleMgrBase));
			delayPriorityHandleMgrBase.init();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.DelayPriorityHandleMgrBase delayPriorityHandleMgrBase = (SDK.Lib.DelayPriorityHandleMgrBase)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DelayPriorityHandleMgrBase));
			delayPriorityHandleMgrBase.dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
