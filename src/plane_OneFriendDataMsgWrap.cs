/*
 * Exposes six fields of plane.OneFriendDataMsg to Lua as properties. Register declares the class
 * to the LuaState and pairs each field name with a getter and a setter callback, which tolua calls
 * when Lua code reads or assigns that field. Every callback takes the instance from Lua stack slot
 * 1. Getters push one value and return 1, and setters read the new value from slot 2 and return 0.
 * Any exception inside a callback is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the fields of plane.OneFriendDataMsg (a friend, followed or found player) to Lua.
/// </summary>
public class plane_OneFriendDataMsgWrap
{
	/// <summary>
	/// Register has to run against the LuaState before Lua code reads these fields. The RegFunction
	/// and RegVar calls sit between BeginClass and EndClass, which open and close the class table
	/// they fill.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneFriendDataMsg), typeof(object), null);
		// Makes Lua's tostring and print on an instance go through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("uid", get_uid, set_uid);
		L.RegVar("account", get_account, set_account);
		L.RegVar("header_imgid", get_header_imgid, set_header_imgid);
		L.RegVar("sex", get_sex, set_sex);
		L.RegVar("level", get_level, set_level);
		L.RegVar("state", get_state, set_state);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uid(IntPtr L)
	{
		// o starts null so that the catch block can choose its message: o is still null when slot
		// 1 held no object, and set when the failure came after the object was found.
		object o = null;
		try
		{
			// When Lua reads msg.uid, slot 1 holds msg. If slot 1 is nil, o stays null, the cast
			// yields null, and reading the field throws NullReferenceException inside the try.
			o = ToLua.ToObject(L, 1);
			// A Lua number is a double, which holds every uint exactly, so a uid of 4294967295
			// reads back unchanged.
			LuaDLL.lua_pushnumber(L, ((plane.OneFriendDataMsg)o).uid);
			return 1;
		}
		catch (Exception e)
		{
			// If slot 1 holds an object of another type, the cast throws InvalidCastException
			// while o is non-null, so that exception's own message is reported; only a null o gets
			// the nil-index text.
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_account(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// account is the only string field here, so it uses lua_pushstring where the other
			// getters use lua_pushnumber.
			LuaDLL.lua_pushstring(L, ((plane.OneFriendDataMsg)o).account);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index account on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_header_imgid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneFriendDataMsg)o).header_imgid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index header_imgid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sex(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneFriendDataMsg)o).sex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index sex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_level(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneFriendDataMsg)o).level);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_state(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneFriendDataMsg)o).state);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index state on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uid(IntPtr L)
	{
		object o = null;
		try
		{
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The uint cast drops
			// any fraction, so assigning 12.9 from Lua stores 12. Values outside 0 to 4294967295
			// give an unspecified result under C#'s unchecked conversion.
			o = ToLua.ToObject(L, 1);
			((plane.OneFriendDataMsg)o).uid = (uint)LuaDLL.luaL_checknumber(L, 2);
			// Returning 0 tells Lua that the assignment pushed no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_account(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.OneFriendDataMsg)o).account = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index account on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_header_imgid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.OneFriendDataMsg)o).header_imgid = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index header_imgid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sex(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.OneFriendDataMsg)o).sex = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index sex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_level(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.OneFriendDataMsg)o).level = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_state(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.OneFriendDataMsg)o).state = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index state on a nil value");
		}
	}
}
