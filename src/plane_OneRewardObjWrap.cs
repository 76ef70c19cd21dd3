/*
 * Exposes plane.OneRewardObj to Lua through ToLua, with the uint fields baseid and num. Register
 * attaches a zero-argument New, a string conversion and a getter/setter pair for each field. Each
 * callback reads the object from stack slot 1, and a setter also reads its value from slot 2. The
 * return count tells Lua how many results were pushed.
 */
using System;
using LuaInterface;
using UnityEngine;


public class plane_OneRewardObjWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneRewardObj), typeof(object), null);
		L.RegFunction("New", new LuaCSFunction(_Createplane_OneRewardObj));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("baseid", new LuaCSFunction(get_baseid), new LuaCSFunction(set_baseid));
		L.RegVar("num", new LuaCSFunction(get_num), new LuaCSFunction(set_num));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createplane_OneRewardObj(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				plane.OneRewardObj obj = new plane.OneRewardObj();
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached when New gets any argument, for example New(1), and raises a Lua error
			// naming the constructor.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.OneRewardObj.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_baseid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneRewardObj obj2 = (plane.OneRewardObj)obj;
			uint baseid = obj2.baseid;
			// baseid is pushed as a Lua number, and 1 is returned for that single result.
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
			plane.OneRewardObj obj2 = (plane.OneRewardObj)obj;
			uint num = obj2.num;
			LuaDLL.lua_pushnumber(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index num on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_baseid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneRewardObj obj2 = (plane.OneRewardObj)obj;
			uint baseid = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.baseid = baseid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index baseid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_num(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneRewardObj obj2 = (plane.OneRewardObj)obj;
			// luaL_checknumber raises a Lua error for a non-number. A number such as 3.9 is
			// truncated to 3 before it is stored.
			uint num = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.num = num;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index num on a nil value");
		}
	}
}
