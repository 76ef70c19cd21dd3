/*
 * Exposes uid, nickname and header_imgid of plane.OneTeamMemberMsg to Lua as read/write
 * properties. Register wires each name to a getter, which pulls the instance from stack slot 1 and
 * pushes one value, and to a setter, which reads the new value from slot 2. The numeric fields
 * travel as Lua numbers cast to uint, and nickname travels as a string. Failures inside any
 * callback are turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the fields of plane.OneTeamMemberMsg (a team member) to Lua.
/// </summary>
public class plane_OneTeamMemberMsgWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OneTeamMemberMsg), typeof(object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("uid", get_uid, set_uid);
		L.RegVar("nickname", get_nickname, set_nickname);
		L.RegVar("header_imgid", get_header_imgid, set_header_imgid);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneTeamMemberMsg)o).uid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nickname(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// nickname is the only string field, so it uses lua_pushstring while the other getters
			// push numbers.
			LuaDLL.lua_pushstring(L, ((plane.OneTeamMemberMsg)o).nickname);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index nickname on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_header_imgid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((plane.OneTeamMemberMsg)o).header_imgid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index header_imgid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uid(IntPtr L)
	{
		object o = null;
		try
		{
			// The uint cast truncates toward zero, so uid = 7.9 from Lua stores 7.
			o = ToLua.ToObject(L, 1);
			((plane.OneTeamMemberMsg)o).uid = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nickname(IntPtr L)
	{
		object o = null;
		try
		{
			// ToLua.CheckString checks the value before the field is touched, so a value it
			// rejects leaves nickname as it was.
			o = ToLua.ToObject(L, 1);
			((plane.OneTeamMemberMsg)o).nickname = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index nickname on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_header_imgid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((plane.OneTeamMemberMsg)o).header_imgid = (uint)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index header_imgid on a nil value");
		}
	}
}
