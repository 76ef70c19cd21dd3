/*
 * Registers fifteen RankInfo fields as Lua variables, each with a getter and no setter. Every
 * getter takes the entry from stack slot 1 without a type check, pushes one field and returns 1.
 * account, name, nickname and award go out as strings; all others go out as numbers. Any failure
 * becomes a Lua error, and when the entry itself is nil, the error text names the field.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the fields of SDK.Lib.RankInfo (a rank entry) to Lua, read-only.
/// </summary>
public class SDK_Lib_RankInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.RankInfo), typeof(object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The Lua names match the C# field names exactly, so a script reads entry.rank,
		// entry.award_1 and so on.
		L.RegVar("rank", get_rank, null);
		L.RegVar("eid", get_eid, null);
		L.RegVar("account", get_account, null);
		L.RegVar("name", get_name, null);
		L.RegVar("nickname", get_nickname, null);
		L.RegVar("sex", get_sex, null);
		L.RegVar("killnum", get_killnum, null);
		L.RegVar("score", get_score, null);
		// award is pushed as a string, while award_1 and award_2 are pushed as numbers, so scripts
		// must not treat the three alike.
		L.RegVar("award", get_award, null);
		L.RegVar("avatarindex", get_avatarindex, null);
		L.RegVar("award_1", get_award_1, null);
		L.RegVar("award_2", get_award_2, null);
		// is_ai and is_mvp reach Lua as numbers, not booleans. Because Lua treats 0 as true, a
		// script has to compare them with a number rather than test them directly.
		L.RegVar("is_ai", get_is_ai, null);
		L.RegVar("is_mvp", get_is_mvp, null);
		L.RegVar("uid", get_uid, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rank(IntPtr L)
	{
		// o sits outside try so the catch can see whether ToObject returned anything.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// lua_pushnumber takes a double, so the field is converted to a double before it is
			// pushed; a rank of 3 arrives in Lua as 3.
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).rank);
			return 1;
		}
		catch (Exception e)
		{
			// A nil entry gives the fixed message naming rank. An object of the wrong type still
			// fails at the cast and keeps that exception's own message.
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index rank on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).eid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index eid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_account(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// Strings go through lua_pushstring; numbers and strings are the only two push kinds
			// in this wrapper.
			LuaDLL.lua_pushstring(L, ((SDK.Lib.RankInfo)o).account);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index account on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_name(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushstring(L, ((SDK.Lib.RankInfo)o).name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nickname(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushstring(L, ((SDK.Lib.RankInfo)o).nickname);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index nickname on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sex(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).sex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index sex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_killnum(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).killnum);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index killnum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_score(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).score);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index score on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_award(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushstring(L, ((SDK.Lib.RankInfo)o).award);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index award on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_avatarindex(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// avatarindex is a number on the Lua side, so a script that uses it as a table key
			// must use a numeric key, because t[1] and t["1"] are different entries.
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).avatarindex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index avatarindex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_award_1(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).award_1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index award_1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_award_2(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).award_2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index award_2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_is_ai(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).is_ai);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index is_ai on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_is_mvp(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).is_mvp);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index is_mvp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A new RankInfo field stays invisible to Lua until it gets a getter like this one and
			// a RegVar line in Register.
			LuaDLL.lua_pushnumber(L, ((SDK.Lib.RankInfo)o).uid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index uid on a nil value");
		}
	}
}
