/*
 * Gives Lua read access to the baseid and num fields of plane.OneLoginRewardObj. Each getter takes
 * the instance from slot 1, copies the uint into a local, and pushes it as a Lua number.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds plane.OneLoginRewardObj to Lua with read-only baseid and num fields, the day rewards that SigninCmdHandle hands to Lua.
/// </summary>
public class plane_OneLoginRewardObjWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneLoginRewardObj), typeof(object), null);
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter registers no write callback, so an assignment from Lua has
		// nothing to reach the field through.
		L.RegVar("baseid", new LuaCSFunction(get_baseid), null);
		L.RegVar("num", new LuaCSFunction(get_num), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_baseid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneLoginRewardObj obj2 = (plane.OneLoginRewardObj)obj;
			uint baseid = obj2.baseid;
			LuaDLL.lua_pushnumber(L, baseid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index baseid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_num(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneLoginRewardObj obj2 = (plane.OneLoginRewardObj)obj;
			uint num = obj2.num;
			LuaDLL.lua_pushnumber(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index num on a nil value");
		}
	}
}
