/*
 * Exposes four fields of plane.UpdateObjectMsg to Lua through getter and setter callbacks
 * registered by Register. uid is carried as tolua's 64-bit unsigned type in both directions.
 * newnum, newbind and newupgrade travel as Lua numbers cast to uint. Each callback takes the
 * instance from stack slot 1. Any exception, including one caused by a nil instance, is reported
 * to Lua by toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the fields of plane.UpdateObjectMsg (a changed bag object) to Lua.
/// </summary>
public class plane_UpdateObjectMsgWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.UpdateObjectMsg), typeof(object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("uid", get_uid, set_uid);
		L.RegVar("newnum", get_newnum, set_newnum);
		L.RegVar("newbind", get_newbind, set_newbind);
		L.RegVar("newupgrade", get_newupgrade, set_newupgrade);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// uid uses tolua_pushuint64 rather than lua_pushnumber because a double holds integers
			// exactly only up to 2^53. Pushed as a number, 2^53 + 1 (9007199254740993) would round
			// to 9007199254740992.
			LuaDLL.tolua_pushuint64(L, ((plane.UpdateObjectMsg)o).uid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_newnum(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.UpdateObjectMsg)o).newnum);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index newnum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_newbind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.UpdateObjectMsg)o).newbind);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index newbind on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_newupgrade(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.UpdateObjectMsg)o).newupgrade);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index newupgrade on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uid(IntPtr L)
	{
		object o = null;
		try
		{
			// tolua_checkuint64 reads slot 2 back as a 64-bit value, so a uid taken from the
			// getter can be assigned again with all its bits intact.
			o = ToLua.ToObject(L, 1);
			((plane.UpdateObjectMsg)o).uid = LuaDLL.tolua_checkuint64(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_newnum(IntPtr L)
	{
		object o = null;
		try
		{
			// newnum, newbind and newupgrade share the truncating uint cast, so newnum = 5.6
			// stores 5.
			o = ToLua.ToObject(L, 1);
			((plane.UpdateObjectMsg)o).newnum = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index newnum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_newbind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.UpdateObjectMsg)o).newbind = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index newbind on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_newupgrade(IntPtr L)
	{
		object o = null;
		try
		{
			// If slot 1 holds an object of another type, the cast throws InvalidCastException with
			// o already set, so Lua sees that exception's message rather than the nil-index text.
			o = ToLua.ToObject(L, 1);
			((plane.UpdateObjectMsg)o).newupgrade = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index newupgrade on a nil value");
		}
	}
}
