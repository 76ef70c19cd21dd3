/*
 * Gives Lua read access to a plane.DailyTaskDialogDataMsg through ToLua. Register adds a
 * zero-argument constructor, __tostring and two list-valued properties. The two getters fetch the
 * message from stack slot 1 and push the requested list back as an object. No setters are
 * registered, so Lua cannot assign either property.
 */
using System;
using LuaInterface;

public class plane_DailyTaskDialogDataMsgWrap
{
	public plane_DailyTaskDialogDataMsgWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.DailyTaskDialogDataMsg), typeof(object), null);
		L.RegFunction("New", _Createplane_DailyTaskDialogDataMsg);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes active_rewards read-only from Lua; task_rewards is
		// registered the same way.
		L.RegVar("active_rewards", get_active_rewards, null);
		L.RegVar("task_rewards", get_task_rewards, null);
		L.EndClass();
	}

	/// <summary>
	/// Accepts only New() with no arguments; any argument count above zero raises the
	/// invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createplane_DailyTaskDialogDataMsg(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				plane.DailyTaskDialogDataMsg dailyTaskDialogDataMsg = new plane.DailyTaskDialogDataMsg();
				ToLua.PushObject(L, dailyTaskDialogDataMsg);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.DailyTaskDialogDataMsg.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_active_rewards(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.DailyTaskDialogDataMsg dailyTaskDialogDataMsg = (plane.DailyTaskDialogDataMsg)obj;
			// The whole List is handed to Lua with PushObject and not converted element by
			// element.
			System.Collections.Generic.List<plane.OneActiveReward> activeRewards = dailyTaskDialogDataMsg.active_rewards;
			ToLua.PushObject(L, activeRewards);
			return 1;
		}
		catch (Exception e)
		{
			// A nil receiver leaves obj null and yields the nil-index message. A wrong-typed
			// receiver reports the cast exception's message.
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index active_rewards on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_task_rewards(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.DailyTaskDialogDataMsg dailyTaskDialogDataMsg = (plane.DailyTaskDialogDataMsg)obj;
			// Same pattern as get_active_rewards, applied to the OneDailyTaskInfo list.
			System.Collections.Generic.List<plane.OneDailyTaskInfo> taskRewards = dailyTaskDialogDataMsg.task_rewards;
			ToLua.PushObject(L, taskRewards);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index task_rewards on a nil value" : e.Message);
		}
	}
}
