/*
 * Exposes SDK.Lib.DelayNoOrPriorityHandleMgrBase to Lua through tolua, registered as a subclass of
 * SDK.Lib.GObject. Register binds init, dispose, getDebugUniqueId and a New constructor that takes
 * no arguments. Each callback takes the instance from stack index 1, calls the C# method and
 * reports how many results it pushed. C# exceptions become Lua errors and do not unwind into
 * native code.
 */
using System;
using LuaInterface;

public class SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap
{
	public SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// The second type names the base class, and DelayPriorityHandleMgrBaseWrap in turn names
		// this type as its own base, so the three registrations form one chain.
		L.BeginClass(typeof(SDK.Lib.DelayNoOrPriorityHandleMgrBase), typeof(SDK.Lib.GObject), null);
		L.RegFunction("init", new LuaCSFunction(SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap.init));
		L.RegFunction("dispose", new LuaCSFunction(SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap.dispose));
		L.RegFunction("getDebugUniqueId", new LuaCSFunction(SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap.getDebugUniqueId));
		L.RegFunction("New", new LuaCSFunction(SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap._CreateSDK_Lib_DelayNoOrPriorityHandleMgrBase));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSDK_Lib_DelayNoOrPriorityHandleMgrBase(IntPtr L)
	{
		int result;
		try
		{
			// Any argument to New is rejected with a Lua error, because only the parameterless
			// constructor is exposed.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SDK.Lib.DelayNoOrPriorityHandleMgrBase o = new SDK.Lib.DelayNoOrPriorityHandleMgrBase();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.DelayNoOrPriorityHandleMgrBase.New");
			}
		}
		catch (Exception e)
		{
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
			// Exactly one argument, the instance, which obj:init() passes as argument 1.
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.DelayNoOrPriorityHandleMgrBase delayNoOrPriorityHandleMgrBase = (SDK.Lib.DelayNoOrPriorityHandleMgrBase)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DelayNoOrPriorityHandleMgrBase));
			delayNoOrPriorityHandleMgrBase.init();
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
			SDK.Lib.DelayNoOrPriorityHandleMgrBase delayNoOrPriorityHandleMgrBase = (SDK.Lib.DelayNoOrPriorityHandleMgrBase)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DelayNoOrPriorityHandleMgrBase));
			delayNoOrPriorityHandleMgrBase.dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getDebugUniqueId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.DelayNoOrPriorityHandleMgrBase delayNoOrPriorityHandleMgrBase = (SDK.Lib.DelayNoOrPriorityHandleMgrBase)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DelayNoOrPriorityHandleMgrBase));
			// Unlike the other callbacks, this one returns a value: the id is pushed as a Lua
			// integer, so the result count is 1.
			int value = delayNoOrPriorityHandleMgrBase.getDebugUniqueId();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
