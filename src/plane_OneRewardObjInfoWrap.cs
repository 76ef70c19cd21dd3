/*
 * Exposes plane.OneRewardObjInfo to Lua through ToLua with a zero-argument New, a string
 * conversion and two uint fields, id and num. Register binds each field to a getter that pushes it
 * as a Lua number and to a setter that reads a number from stack slot 2. All callbacks take the
 * object from slot 1 and turn exceptions into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;


public class plane_OneRewardObjInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneRewardObjInfo), typeof(object), null);
		L.RegFunction("New", new LuaCSFunction(_Createplane_OneRewardObjInfo));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id));
		L.RegVar("num", new LuaCSFunction(get_num), new LuaCSFunction(set_num));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createplane_OneRewardObjInfo(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Any argument makes New fail with a Lua error; only New() yields an instance.
			if (num == 0)
			{
				plane.OneRewardObjInfo obj = new plane.OneRewardObjInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.OneRewardObjInfo.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneRewardObjInfo obj2 = (plane.OneRewardObjInfo)obj;
			uint id = obj2.id;
			LuaDLL.lua_pushnumber(L, id);
			return 1;
		}
		catch (Exception e)
		{
			// A nil object in slot 1 gets the fixed nil-index message. Other failures, such as a
			// wrong type in slot 1, pass their own exception message through.
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_num(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneRewardObjInfo obj2 = (plane.OneRewardObjInfo)obj;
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
	private static int set_id(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneRewardObjInfo obj2 = (plane.OneRewardObjInfo)obj;
			uint id = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.id = id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_num(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OneRewardObjInfo obj2 = (plane.OneRewardObjInfo)obj;
			// The Lua number is cast to uint, which truncates fractions, so 2.5 stores 2.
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
