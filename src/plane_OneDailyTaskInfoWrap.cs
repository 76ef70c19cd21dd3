/*
 * Binds plane.OneDailyTaskInfo into Lua via ToLua. Register maps five UInt32 members to
 * getter/setter pairs and gives the datas list a getter only, along with a zero-argument New and
 * __tostring. Each callback takes the target object from stack slot 1 and returns how many values
 * it pushed. Caught exceptions are routed to toluaL_exception, with a nil-specific message when no
 * object was obtained.
 */
using System;
using LuaInterface;

public class plane_OneDailyTaskInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneDailyTaskInfo), typeof(System.Object));
		L.RegFunction("New", _Createplane_OneDailyTaskInfo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("id", Get_id, Set_id);
		L.RegVar("already_done_num", Get_already_done_num, Set_already_done_num);
		L.RegVar("target_num", Get_target_num, Set_target_num);
		L.RegVar("add_active_num", Get_add_active_num, Set_add_active_num);
		// datas has a null setter, so Lua can read the list, but no assignment to datas is wired
		// to the C# field.
		L.RegVar("datas", Get_datas, null);
		L.RegVar("already_got_reward", Get_already_got_reward, Set_already_got_reward);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createplane_OneDailyTaskInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument count other than zero, such as New({}), reaches the luaL_throw below.
			if (count == 0)
			{
				plane.OneDailyTaskInfo obj = new plane.OneDailyTaskInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.OneDailyTaskInfo.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);			
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			UInt32 ret = obj.id;
			// lua_pushnumber takes a double, which holds every UInt32 exactly, so a value like
			// 4294967295 reaches Lua unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// o stays null both when slot 1 gave no object and when ToObject itself throws, and
			// either case yields the nil-index message rather than e.Message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_already_done_num(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			UInt32 ret = obj.already_done_num;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index already_done_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_target_num(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			UInt32 ret = obj.target_num;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index target_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_add_active_num(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			UInt32 ret = obj.add_active_num;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index add_active_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_datas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			System.Collections.Generic.List<plane.OneRewardObjInfo> ret = obj.datas;
			// Unlike the numeric getters, this uses PushObject because the member is a
			// List<OneRewardObjInfo> rather than a number.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index datas on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_already_got_reward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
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
	static int Set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			// A non-number at slot 2 is rejected by luaL_checknumber before obj.id is touched; a
			// number such as 12.5 is truncated to 12 by the UInt32 cast.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			// Returning 0 tells Lua the setter pushes no results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set_already_done_num(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.already_done_num = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index already_done_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set_target_num(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			// No relation between target_num and already_done_num is enforced, because each setter
			// writes only its own field.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.target_num = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index target_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set_add_active_num(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.add_active_num = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index add_active_num on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set_already_got_reward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDailyTaskInfo obj = (plane.OneDailyTaskInfo)o;
			// Any UInt32 value is stored here; nothing limits already_got_reward to 0 or 1.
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
