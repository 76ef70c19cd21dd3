/*
 * Exposes SDK.Lib.DailyTaskData to Lua through tolua: Register declares the class with
 * System.Object as its base and binds each Lua name to one of the static callbacks below. Every
 * callback reads its arguments from the Lua stack, with the instance at index 1, forwards them to
 * the same-named C# method, and returns how many values it left on the stack. A C# exception is
 * turned into a Lua error by toluaL_exception and does not escape into native code. Register has
 * to run on the Lua state before scripts use the class.
 */
using System;
using LuaInterface;

public class SDK_Lib_DailyTaskDataWrap
{
	public SDK_Lib_DailyTaskDataWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// BeginClass opens the class table and EndClass closes it, so every RegFunction call must
		// sit between the two.
		L.BeginClass(typeof(SDK.Lib.DailyTaskData), typeof(System.Object), null);
		L.RegFunction("init", new LuaCSFunction(SDK_Lib_DailyTaskDataWrap.init));
		L.RegFunction("dispose", new LuaCSFunction(SDK_Lib_DailyTaskDataWrap.dispose));
		L.RegFunction("reqDailyTaskInfo", new LuaCSFunction(SDK_Lib_DailyTaskDataWrap.reqDailyTaskInfo));
		L.RegFunction("reqGetDailyTaskReward", new LuaCSFunction(SDK_Lib_DailyTaskDataWrap.reqGetDailyTaskReward));
		L.RegFunction("reqGetActiveReward", new LuaCSFunction(SDK_Lib_DailyTaskDataWrap.reqGetActiveReward));
		L.RegFunction("notifyShareGameSuccess", new LuaCSFunction(SDK_Lib_DailyTaskDataWrap.notifyShareGameSuccess));
		L.RegFunction("New", new LuaCSFunction(SDK_Lib_DailyTaskDataWrap._CreateSDK_Lib_DailyTaskData));
		// __tostring is the Lua metamethod behind tostring(obj), routed to tolua's shared handler.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Marks the callback so AOT-compiled builds can invoke it from native Lua code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateSDK_Lib_DailyTaskData(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the argument count, and New takes no arguments, so a call such as
			// New(5) raises the "invalid arguments" error instead of ignoring the 5.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SDK.Lib.DailyTaskData o = new SDK.Lib.DailyTaskData();
				ToLua.PushObject(L, o);
				// One result, the new instance, is returned to Lua.
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.DailyTaskData.New");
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
			// Exactly one argument, the instance, as passed by obj:init(); a wrong count or a
			// wrong type raises a Lua error through the catch below.
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.DailyTaskData dailyTaskData = (SDK.Lib.DailyTaskData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DailyTaskData));
			dailyTaskData.init();
			// Zero results, so the Lua call returns nothing.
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
			SDK.Lib.DailyTaskData dailyTaskData = (SDK.Lib.DailyTaskData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DailyTaskData));
			dailyTaskData.dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int reqDailyTaskInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.DailyTaskData dailyTaskData = (SDK.Lib.DailyTaskData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DailyTaskData));
			dailyTaskData.reqDailyTaskInfo();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int reqGetDailyTaskReward(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments, the instance and a task id, as in obj:reqGetDailyTaskReward(id).
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.DailyTaskData dailyTaskData = (SDK.Lib.DailyTaskData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DailyTaskData));
			// Lua numbers arrive as double and the cast truncates toward zero, so 3.9 becomes task
			// id 3.
			int taskId = (int)LuaDLL.luaL_checknumber(L, 2);
			dailyTaskData.reqGetDailyTaskReward(taskId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int reqGetActiveReward(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as reqGetDailyTaskReward: the instance plus one numeric id, truncated the
			// same way.
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.DailyTaskData dailyTaskData = (SDK.Lib.DailyTaskData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DailyTaskData));
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			dailyTaskData.reqGetActiveReward(id);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int notifyShareGameSuccess(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.DailyTaskData dailyTaskData = (SDK.Lib.DailyTaskData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.DailyTaskData));
			dailyTaskData.notifyShareGameSuccess();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
