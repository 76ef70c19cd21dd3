/*
 * Binds nineteen SocialData methods into a Lua class, covering page views, profile changes, follow
 * lists, friend searches, ranks and season rewards. Every binding follows one sequence: check the
 * exact argument count, fetch the SocialData object from index 1, convert the remaining arguments
 * in order, call the method and return 0. Nothing these methods return is passed back to Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.SocialData's social requests to Lua.
/// </summary>
public class SDK_Lib_SocialDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.SocialData), typeof(object), null);
		// Each RegFunction pairs a Lua-visible name with the static binding below, so renaming a
		// string here changes what Lua scripts must call.
		L.RegFunction("ReqMainPageInfo", ReqMainPageInfo);
		L.RegFunction("ChangeHeaderImg", ChangeHeaderImg);
		L.RegFunction("ChangePersonalInfo", ChangePersonalInfo);
		L.RegFunction("ChangeAccount", ChangeAccount);
		L.RegFunction("ChangeSign", ChangeSign);
		L.RegFunction("ViewFollowingList", ViewFollowingList);
		L.RegFunction("ViewFollowedList", ViewFollowedList);
		L.RegFunction("Follow", Follow);
		L.RegFunction("UnFollow", UnFollow);
		L.RegFunction("ViewGamePageInfo", ViewGamePageInfo);
		L.RegFunction("ViewSkinPageInfo", ViewSkinPageInfo);
		L.RegFunction("FindFriend", FindFriend);
		L.RegFunction("FindFriendInFocuslist", FindFriendInFocuslist);
		L.RegFunction("FindFriendInFanslist", FindFriendInFanslist);
		L.RegFunction("GetShareData", GetShareData);
		L.RegFunction("ReqFocusState", ReqFocusState);
		L.RegFunction("GetPurgatoryRank", GetPurgatoryRank);
		L.RegFunction("GetSeasonReward", GetSeasonReward);
		L.RegFunction("GetLevelRank", GetLevelRank);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReqMainPageInfo(IntPtr L)
	{
		try
		{
			// Two arguments are expected, the object and one id: obj:ReqMainPageInfo(7) satisfies
			// the check, while omitting the id fails before the call.
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.ReqMainPageInfo((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeHeaderImg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// The image argument is a number cast to uint, not a string.
			obj.ChangeHeaderImg((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangePersonalInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// The second argument is cast to int and the next two to uint, so -3 reaches the first
			// parameter as -3, while fractions in any of them are truncated toward zero.
			obj.ChangePersonalInfo((int)LuaDLL.luaL_checknumber(L, 2), (uint)LuaDLL.luaL_checknumber(L, 3), (uint)LuaDLL.luaL_checknumber(L, 4));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeAccount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// ToLua.CheckString fetches the account text from index 2, and ChangeAccount receives
			// it as its only argument.
			obj.ChangeAccount(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeSign(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// ChangeSign has the same shape as ChangeAccount: the object plus one string.
			obj.ChangeSign(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ViewFollowingList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// The string comes from index 2 and the uint from index 3, matching the parameter
			// order of ViewFollowingList and, below, ViewFollowedList.
			obj.ViewFollowingList(ToLua.CheckString(L, 2), (uint)LuaDLL.luaL_checknumber(L, 3));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ViewFollowedList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.ViewFollowedList(ToLua.CheckString(L, 2), (uint)LuaDLL.luaL_checknumber(L, 3));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Follow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// Follow and UnFollow take the same single uint argument, so one id value from Lua can
			// be passed to either.
			obj.Follow((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnFollow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.UnFollow((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ViewGamePageInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// This and the next four bindings each take one string after the object, so their
			// count is 2.
			obj.ViewGamePageInfo(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ViewSkinPageInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.ViewSkinPageInfo(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindFriend(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.FindFriend(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindFriendInFocuslist(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.FindFriendInFocuslist(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindFriendInFanslist(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.FindFriendInFanslist(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetShareData(IntPtr L)
	{
		try
		{
			// Only the object is expected, so obj:GetShareData() passes the count of 1 and any
			// extra argument fails it.
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.GetShareData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReqFocusState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// The focus state is asked for by a string at index 2, not by the numeric id that
			// Follow and UnFollow take.
			obj.ReqFocusState(ToLua.CheckString(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPurgatoryRank(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// The single argument is cast to uint, so 10.0 arrives as 10.
			obj.GetPurgatoryRank((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSeasonReward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			obj.GetSeasonReward();
			return 0;
		}
		catch (Exception e)
		{
			// An exception from the call itself is reported to Lua the same way as a failed
			// argument check.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLevelRank(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SocialData obj = (SDK.Lib.SocialData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SocialData));
			// Like GetSeasonReward, this takes nothing beyond the object and leaves no results on
			// the Lua stack.
			obj.GetLevelRank();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
