/*
 * Binds plane.GetRewardSuccessfulltMsg to Lua via ToLua. Lua can create an empty instance with
 * New(), read its datas list, and both read and write its numeric taskid. Each callback takes the
 * message from stack slot 1. The setter also reads the new value from slot 2. Errors are caught
 * and reported as Lua errors.
 */
using System;
using LuaInterface;

public class plane_GetRewardSuccessfulltMsgWrap
{
	public plane_GetRewardSuccessfulltMsgWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.GetRewardSuccessfulltMsg), typeof(object), null);
		L.RegFunction("New", _Createplane_GetRewardSuccessfulltMsg);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// datas has no setter, so Lua can only read it, while taskid is registered with both
		// accessors.
		L.RegVar("datas", get_datas, null);
		L.RegVar("taskid", get_taskid, set_taskid);
		L.EndClass();
	}

	/// <summary>
	/// Constructs only when called with no arguments. For example, New(1) leaves a stack top of 1
	/// and raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createplane_GetRewardSuccessfulltMsg(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				plane.GetRewardSuccessfulltMsg getRewardSuccessfulltMsg = new plane.GetRewardSuccessfulltMsg();
				ToLua.PushObject(L, getRewardSuccessfulltMsg);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.GetRewardSuccessfulltMsg.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_datas(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.GetRewardSuccessfulltMsg getRewardSuccessfulltMsg = (plane.GetRewardSuccessfulltMsg)obj;
			System.Collections.Generic.List<plane.OneRewardObjInfo> datas = getRewardSuccessfulltMsg.datas;
			// The list goes to Lua as an object through PushObject and is not copied into a Lua
			// table.
			ToLua.PushObject(L, datas);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index datas on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_taskid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.GetRewardSuccessfulltMsg getRewardSuccessfulltMsg = (plane.GetRewardSuccessfulltMsg)obj;
			uint taskid = getRewardSuccessfulltMsg.taskid;
			// A uint taskid always fits exactly in the double pushed to Lua.
			LuaDLL.lua_pushnumber(L, taskid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index taskid on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_taskid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.GetRewardSuccessfulltMsg getRewardSuccessfulltMsg = (plane.GetRewardSuccessfulltMsg)obj;
			// luaL_checknumber rejects a non-number in slot 2 with a Lua error. A valid number is
			// cast to uint with its fraction dropped, so 4.9 stores 4.
			uint taskid = (uint)LuaDLL.luaL_checknumber(L, 2);
			getRewardSuccessfulltMsg.taskid = taskid;
			// Returns 0 because nothing is pushed back after an assignment.
			return 0;
		}
		catch (Exception e)
		{
			// The message for a nil receiver matches the getter's, so reads and writes of taskid
			// on nil fail with the same text.
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index taskid on a nil value" : e.Message);
		}
	}
}
