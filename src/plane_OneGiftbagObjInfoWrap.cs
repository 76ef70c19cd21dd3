/*
 * Exposes the id and num fields of plane.OneGiftbagObjInfo to Lua. Register binds each name to a
 * getter, which pushes the uint as a Lua number, and a setter, which reads slot 2 with
 * luaL_checknumber and casts it to uint.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the fields of plane.OneGiftbagObjInfo (an object from an opened gift bag) to Lua.
/// </summary>
public class plane_OneGiftbagObjInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneGiftbagObjInfo), typeof(object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("id", get_id, set_id);
		L.RegVar("num", get_num, set_num);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object o = null;
		try
		{
			// Reading info.id from Lua calls this with the instance in slot 1, and it yields
			// exactly one value.
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneGiftbagObjInfo)o).id);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_num(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneGiftbagObjInfo)o).num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index num on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.OneGiftbagObjInfo)o).id = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_num(IntPtr L)
	{
		object o = null;
		try
		{
			// A fractional value truncates, so num = 2.5 stores 2. If slot 1 is nil, the cast
			// gives null and the assignment throws, so the catch reports "attempt to index num on
			// a nil value".
			o = ToLua.ToObject(L, 1);
			((plane.OneGiftbagObjInfo)o).num = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index num on a nil value");
		}
	}
}
