/*
 * Exposes all nine fields of rpc.LoginResponse to Lua, each with a getter and a setter. Register
 * binds the names inside a BeginClass/EndClass pair. Every callback pulls the instance from Lua
 * stack slot 1 and casts it. Getters copy the field into a local, push it and return 1; setters
 * read slot 2, convert it, assign it and return 0. Writes land on the same LoginResponse object
 * that slot 1 refers to, so C# code holding that object sees the change.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds rpc.LoginResponse (the login reply ShareData.getLoginResult hands Lua) with read/write fields.
/// </summary>
public class rpc_LoginResponseWrap
{
	/// <summary>
	/// The string passed to RegVar is the Lua field name and is independent of the C# property, so
	/// renaming one here changes only what Lua code indexes.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(rpc.LoginResponse), typeof(object), null);
		// The explicit new LuaCSFunction(...) wrappers create the same delegates that the
		// method-group form in the other wrappers produces.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("result", new LuaCSFunction(get_result), new LuaCSFunction(set_result));
		L.RegVar("short_url", new LuaCSFunction(get_short_url), new LuaCSFunction(set_short_url));
		L.RegVar("is_purgatory_unlock", new LuaCSFunction(get_is_purgatory_unlock), new LuaCSFunction(set_is_purgatory_unlock));
		L.RegVar("finish_guide", new LuaCSFunction(get_finish_guide), new LuaCSFunction(set_finish_guide));
		L.RegVar("account", new LuaCSFunction(get_account), new LuaCSFunction(set_account));
		L.RegVar("header_imgid", new LuaCSFunction(get_header_imgid), new LuaCSFunction(set_header_imgid));
		L.RegVar("header_imgurl", new LuaCSFunction(get_header_imgurl), new LuaCSFunction(set_header_imgurl));
		L.RegVar("level", new LuaCSFunction(get_level), new LuaCSFunction(set_level));
		L.RegVar("uid", new LuaCSFunction(get_uid), new LuaCSFunction(set_uid));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_result(IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject fetches the C# object that tolua associates with slot 1; for Lua's
			// resp.result, that object is resp itself.
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			rpc.LoginResponse.LoginResult result = obj2.result;
			// result is handed to ToLua.Push as a LoginResponse.LoginResult instead of going
			// through lua_pushnumber like the uint fields.
			ToLua.Push(L, result);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index result on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_short_url(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			string short_url = obj2.short_url;
			// short_url, account and header_imgurl are pushed with lua_pushstring in this same
			// pattern.
			LuaDLL.lua_pushstring(L, short_url);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index short_url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_is_purgatory_unlock(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			uint is_purgatory_unlock = obj2.is_purgatory_unlock;
			// is_purgatory_unlock, finish_guide, header_imgid, level and uid are uints pushed as
			// Lua numbers, which represent every uint exactly.
			LuaDLL.lua_pushnumber(L, is_purgatory_unlock);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index is_purgatory_unlock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_finish_guide(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			uint finish_guide = obj2.finish_guide;
			LuaDLL.lua_pushnumber(L, finish_guide);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index finish_guide on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_account(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			string account = obj2.account;
			LuaDLL.lua_pushstring(L, account);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index account on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_header_imgid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			uint header_imgid = obj2.header_imgid;
			LuaDLL.lua_pushnumber(L, header_imgid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index header_imgid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_header_imgurl(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			string header_imgurl = obj2.header_imgurl;
			LuaDLL.lua_pushstring(L, header_imgurl);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index header_imgurl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_level(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			uint level = obj2.level;
			LuaDLL.lua_pushnumber(L, level);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			uint uid = obj2.uid;
			LuaDLL.lua_pushnumber(L, uid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index uid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_result(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			// The number is cast to int and then to the enum. 3 becomes ERR_VERIFY_FAIL, and 2.9
			// truncates to 2, giving ERR_SERVER_FULL. C# does not check the result against the
			// declared members, so 9 is stored as LoginResult 9.
			rpc.LoginResponse.LoginResult result = ((rpc.LoginResponse.LoginResult)(int)LuaDLL.luaL_checknumber(L, 2));
			obj2.result = result;
			return 0;
		}
		catch (Exception e)
		{
			// With a nil instance, the cast produces null and the assignment throws
			// NullReferenceException. Because obj is still null, the message becomes "attempt to
			// index result on a nil value".
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index result on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_short_url(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			// The string is checked before obj2 is touched, so a value that CheckString rejects
			// leaves short_url as it was.
			string short_url = ToLua.CheckString(L, 2);
			obj2.short_url = short_url;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index short_url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_is_purgatory_unlock(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			// The cast truncates, so 1.0 stores 1 and 0.5 stores 0. Values outside 0 to 4294967295
			// give an unspecified uint under C#'s unchecked conversion.
			uint is_purgatory_unlock = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.is_purgatory_unlock = is_purgatory_unlock;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index is_purgatory_unlock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_finish_guide(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			// luaL_checknumber rejects a boolean, so finish_guide = true from Lua raises an error;
			// assign 1 or 0 instead.
			uint finish_guide = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.finish_guide = finish_guide;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index finish_guide on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_account(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			string account = ToLua.CheckString(L, 2);
			obj2.account = account;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index account on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_header_imgid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			uint header_imgid = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.header_imgid = header_imgid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index header_imgid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_header_imgurl(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			string header_imgurl = ToLua.CheckString(L, 2);
			obj2.header_imgurl = header_imgurl;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index header_imgurl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_level(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			// Only whole numbers survive: level = 12 stores 12, and level = 12.99 also stores 12.
			uint level = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.level = level;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			rpc.LoginResponse obj2 = (rpc.LoginResponse)obj;
			// uid here is 32-bit and is read as a Lua number, unlike UpdateObjectMsg's uid, which
			// goes through tolua's uint64 path.
			uint uid = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.uid = uid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index uid on a nil value");
		}
	}
}
