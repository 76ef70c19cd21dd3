/*
 * Exposes plane.OneDayReward to Lua with a zero-argument New, __tostring and a read-only objs
 * accessor that pushes the object's List<plane.OneLoginRewardObj>.
 */
using System;
using LuaInterface;

public class plane_OneDayRewardWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneDayReward), typeof(System.Object));
		L.RegFunction("New", _Createplane_OneDayReward);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// With no setter registered, Lua can read objs but cannot assign a new list through this
		// binding.
		L.RegVar("objs", Get_objs, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createplane_OneDayReward(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				plane.OneDayReward obj = new plane.OneDayReward();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.OneDayReward.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);			
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get_objs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			plane.OneDayReward obj = (plane.OneDayReward)o;
			System.Collections.Generic.List<plane.OneLoginRewardObj> ret = obj.objs;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// A null o produces the nil-index message, while other failures keep the exception's
			// own message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objs on a nil value" : e.Message);
		}
	}
}
