/*
 * Exposes plane.OneActiveReward to Lua through ToLua. Register installs a zero-argument New, a
 * string conversion and a getter/setter pair for each of three members. Every callback takes its
 * target object from Lua stack slot 1. Getters push one value and return 1, while setters read the
 * new value from slot 2 and return 0. Caught exceptions go to toluaL_exception, which gets a
 * nil-specific message when no object was obtained.
 */
using System;
using LuaInterface;

public class plane_OneActiveRewardWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must stay between BeginClass and EndClass, and each
		// string is the key Lua code uses.
		L.BeginClass(typeof(plane.OneActiveReward), typeof(System.Object));
		L.RegFunction("New", _Createplane_OneActiveReward);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("need_active_num", Get_need_active_num, Set_need_active_num);
		L.RegVar("reward", Get_reward, Set_reward);
		L.RegVar("already_got_reward", Get_already_got_reward, Set_already_got_reward);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createplane_OneActiveReward(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; New(5), for example, falls through
			// to the luaL_throw below.
			if (count == 0)
			{
				plane.OneActiveReward obj = new plane.OneActiveReward();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.OneActiveReward.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);			
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_need_active_num(IntPtr L)
	{
		object o = null;

		try
		{
			// If ToObject yields null, the cast still succeeds and the field read throws, so the
			// catch reports indexing a nil value. A self of another type fails the cast with o
			// already set, so the exception's own message is used.
			o = ToLua.ToObject(L, 1);
			plane.OneActiveReward obj = (plane.OneActiveReward)o;
			UInt32 ret = obj.need_active_num;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index need_active_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_reward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneActiveReward obj = (plane.OneActiveReward)o;
			plane.OneRewardObjInfo ret = obj.reward;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index reward on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_already_got_reward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneActiveReward obj = (plane.OneActiveReward)o;
			UInt32 ret = obj.already_got_reward;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index already_got_reward on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set_need_active_num(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneActiveReward obj = (plane.OneActiveReward)o;
			// luaL_checknumber rejects a non-number argument, and the cast to UInt32 drops any
			// fraction, so 7.9 is stored as 7.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.need_active_num = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index need_active_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set_reward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneActiveReward obj = (plane.OneActiveReward)o;
			// CheckObject tests the argument against OneRewardObjInfo before the cast, so a
			// wrongly typed value is reported by that check.
			plane.OneRewardObjInfo arg0 = (plane.OneRewardObjInfo)ToLua.CheckObject(L, 2, typeof(plane.OneRewardObjInfo));
			obj.reward = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index reward on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set_already_got_reward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneActiveReward obj = (plane.OneActiveReward)o;
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.already_got_reward = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index already_got_reward on a nil value" : e.Message);
		}
	}
}
