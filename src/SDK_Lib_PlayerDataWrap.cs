/*
 * Exposes SDK.Lib.PlayerData to Lua through the tolua# binding layer. Register builds a Lua class
 * table that maps a constructor, three instance methods, a __tostring metamethod and one
 * getter/setter pair per data field to the static callbacks below. Each callback receives only the
 * raw Lua state and reads its arguments from the Lua stack: the PlayerData instance at index 1,
 * and the new value at index 2 for setters. It performs the C# operation and returns how many
 * values it pushed back. Every callback catches its exceptions and turns them into a Lua error
 * through toluaL_exception, so none escape into native code. Register must run on a LuaState
 * before scripts can use the class; the callbacks share no state beyond the stack they are handed.
 */
using System;
using LuaInterface;

public class SDK_Lib_PlayerDataWrap
{
	/// <summary>
	/// Builds the Lua-side class table for PlayerData. A PlayerData field added in C# stays
	/// invisible to Lua until it is registered here and given both a getter and a setter callback.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class definition with object as the base type, and every RegFunction and
		// RegVar call up to EndClass attaches to this table. The BeginClass/EndClass pair must
		// bracket all of them, or later registrations land on the wrong table.
		L.BeginClass(typeof(SDK.Lib.PlayerData), typeof(object), null);
		L.RegFunction("init", new LuaCSFunction(SDK_Lib_PlayerDataWrap.init));
		L.RegFunction("dispose", new LuaCSFunction(SDK_Lib_PlayerDataWrap.dispose));
		L.RegFunction("reqMainData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.reqMainData));
		// Lua code creates instances through this New entry rather than through a C# constructor
		// name, so the zero-argument rule in _CreateSDK_Lib_PlayerData is what scripts see.
		L.RegFunction("New", new LuaCSFunction(SDK_Lib_PlayerDataWrap._CreateSDK_Lib_PlayerData));
		// Lets Lua's tostring() and print() render an instance by routing the __tostring
		// metamethod to the shared ToLua helper instead of a PlayerData-specific callback.
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading pd.mCanReqMaidData in Lua runs
		// get_mCanReqMaidData and assigning to it runs set_mCanReqMaidData. The same pairing holds
		// for every field registered below.
		L.RegVar("mCanReqMaidData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mCanReqMaidData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mCanReqMaidData));
		L.RegVar("mPackData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mPackData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mPackData));
		L.RegVar("mDataMain", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mDataMain), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mDataMain));
		L.RegVar("mAccountData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mAccountData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mAccountData));
		L.RegVar("mFriendData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mFriendData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mFriendData));
		L.RegVar("mSocialData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mSocialData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mSocialData));
		L.RegVar("mTeamData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mTeamData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mTeamData));
		L.RegVar("mShopData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mShopData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mShopData));
		L.RegVar("mHeroData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mHeroData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mHeroData));
		L.RegVar("mChatData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mChatData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mChatData));
		L.RegVar("mMailData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mMailData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mMailData));
		L.RegVar("mMiscData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mMiscData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mMiscData));
		L.RegVar("mSignData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mSignData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mSignData));
		L.RegVar("mDailyTaskData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mDailyTaskData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mDailyTaskData));
		L.RegVar("mAssertPathData", new LuaCSFunction(SDK_Lib_PlayerDataWrap.get_mAssertPathData), new LuaCSFunction(SDK_Lib_PlayerDataWrap.set_mAssertPathData));
		// Closes the class table; registrations after this point would no longer belong to
		// PlayerData.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback target, which AOT-compiled
	/// runtimes require before a delegate to it can be handed to native Lua code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSDK_Lib_PlayerData(IntPtr L)
	{
		int result;
		try
		{
            // The number of values on the stack is the number of arguments Lua passed. New() gives
            // 0 and builds an instance, while New(5) gives 1 and falls to the error branch.
            int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				SDK.Lib.PlayerData obj = new SDK.Lib.PlayerData();
				// Pushes the fresh instance onto the stack as userdata; result 1 tells Lua that
				// the call returns exactly one value.
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error naming the constructor, so
				// no overloads with parameters exist on the Lua side.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.PlayerData.New");
			}
		}
		catch (Exception e)
		{
			// Converts the caught C# exception into a Lua error with no replacement message, so
			// the exception's own text reaches the script.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int init(IntPtr L)
	{
		int result;
		try
		{
            // Exactly one argument is accepted: the instance itself. A colon call pd:init() passes
            // pd as argument 1, while pd.init() passes nothing and fails this check.
            ToLua.CheckArgsCount(L, 1);
			// Unlike the field accessors, which use ToObject, CheckObject here verifies that
			// argument 1 is a PlayerData before the call goes ahead.
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.PlayerData));
			playerData.init();
			// Zero results, since init returns nothing to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int dispose(IntPtr L)
	{
		int result;
		try
		{
            // Uses the same single-argument rule as init, so dispose must also be called with
            // colon syntax.
            ToLua.CheckArgsCount(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.PlayerData));
			// Nothing here clears the Lua reference, so the userdata stays reachable from scripts
			// after this call and later calls still reach the same C# instance.
			playerData.dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqMainData(IntPtr L)
	{
		int result;
		try
		{
            // Takes only the instance, so any request parameters must already be held on the
            // PlayerData object.
            ToLua.CheckArgsCount(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.PlayerData));
			// Whatever reqMainData does is reported to Lua only through an exception; a normal
			// return pushes nothing.
			playerData.reqMainData();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mCanReqMaidData(IntPtr L)
	{
		// Declared outside the try block so the catch can tell whether the stack held any object
		// at index 1 at all.
		object o = null;
		int result;
		try
		{
			// ToObject does no type check. A nil receiver yields null, and the cast below still
			// succeeds on null, so the failure only appears when the field is read.
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// With a null receiver this field access throws NullReferenceException, which the
			// catch reports as a nil index. A receiver of another C# type fails one line earlier
			// with InvalidCastException, which keeps its own message.
			bool mCanReqMaidData = playerData.mCanReqMaidData;
			// The bool is pushed as a native Lua boolean, not as userdata, so scripts can test it
			// directly in an if statement.
			LuaDLL.lua_pushboolean(L, mCanReqMaidData);
			result = 1;
		}
		catch (Exception e)
		{
			// When o is null the message copies Lua's own wording for indexing nil, so the error
			// looks like a plain script mistake. Otherwise the exception's message is passed
			// through unchanged.
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mCanReqMaidData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mPackData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.PackData mPackData = playerData.mPackData;
			// Reference-typed fields are pushed as userdata wrapping the object that PlayerData
			// currently holds, unlike the boolean field above.
			ToLua.PushObject(L, mPackData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mPackData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mDataMain(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// The value is typed t_MainUserData and read from the mDataMain member, so its Lua
			// name matches the member name, not the type name.
			SDK.Lib.t_MainUserData mDataMain = playerData.mDataMain;
			ToLua.PushObject(L, mDataMain);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mDataMain on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mAccountData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// This and the remaining getters follow one pattern: read the named member from the
			// receiver, push it, return 1. The catch message names the field, so errors say which
			// property was read on nil.
			SDK.Lib.AccountData mAccountData = playerData.mAccountData;
			ToLua.PushObject(L, mAccountData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mAccountData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mFriendData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// Surfaced to Lua as a FriendData userdata; Lua code indexes it further only if
			// FriendData has its own wrapper registered.
			SDK.Lib.FriendData mFriendData = playerData.mFriendData;
			ToLua.PushObject(L, mFriendData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mFriendData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mSocialData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.SocialData mSocialData = playerData.mSocialData;
			ToLua.PushObject(L, mSocialData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mSocialData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mTeamData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// A nil receiver produces "attempt to index mTeamData on a nil value" through the
			// catch below, not a NullReferenceException text.
			SDK.Lib.TeamData mTeamData = playerData.mTeamData;
			ToLua.PushObject(L, mTeamData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mTeamData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mShopData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.ShopData mShopData = playerData.mShopData;
			ToLua.PushObject(L, mShopData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mShopData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mHeroData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// Reads the HeroData reference that PlayerData holds at this moment; a later setter
			// call replaces what subsequent reads return.
			SDK.Lib.HeroData mHeroData = playerData.mHeroData;
			ToLua.PushObject(L, mHeroData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mHeroData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mChatData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.ChatData mChatData = playerData.mChatData;
			ToLua.PushObject(L, mChatData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mChatData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mMailData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// Follows the same receiver handling as the getters above: no type check before the
			// cast, with the failure reported in the catch.
			SDK.Lib.MailData mMailData = playerData.mMailData;
			ToLua.PushObject(L, mMailData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mMailData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mMiscData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.MiscData mMiscData = playerData.mMiscData;
			ToLua.PushObject(L, mMiscData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mMiscData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mSignData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.SignData mSignData = playerData.mSignData;
			ToLua.PushObject(L, mSignData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mSignData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mDailyTaskData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// DailyTaskData is pushed as userdata; the getter returns exactly one value whether or
			// not the field holds an object.
			SDK.Lib.DailyTaskData mDailyTaskData = playerData.mDailyTaskData;
			ToLua.PushObject(L, mDailyTaskData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mDailyTaskData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mAssertPathData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// Last of the reference getters; mAssertPathData follows the same pattern as every
			// getter above.
			SDK.Lib.AssertPathData mAssertPathData = playerData.mAssertPathData;
			ToLua.PushObject(L, mAssertPathData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mAssertPathData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mCanReqMaidData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// Setters read the receiver the same unchecked way as getters, so a nil receiver is
			// reported through the same nil-index message.
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// luaL_checkboolean validates stack slot 2 as a boolean and raises a Lua error for
			// other types before any assignment happens.
			bool mCanReqMaidData = LuaDLL.luaL_checkboolean(L, 2);
			playerData.mCanReqMaidData = mCanReqMaidData;
			// Assignment from Lua returns no values, so the result is 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mCanReqMaidData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mPackData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// CheckObject verifies that the new value at index 2 is a PackData before it is
			// stored, so assigning a value of the wrong type raises an error instead of corrupting
			// the field.
			SDK.Lib.PackData mPackData = (SDK.Lib.PackData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.PackData));
			// The old PackData reference is simply overwritten; nothing here calls dispose on it,
			// so any cleanup of the replaced object belongs to the caller.
			playerData.mPackData = mPackData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mPackData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mDataMain(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// The expected type is t_MainUserData even though the Lua-side name is mDataMain, so
			// scripts must pass an object of that exact wrapped type.
			SDK.Lib.t_MainUserData mDataMain = (SDK.Lib.t_MainUserData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.t_MainUserData));
			playerData.mDataMain = mDataMain;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mDataMain on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mAccountData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// This and the following setters all validate argument 2 against the field's own type,
			// then assign it and return 0.
			SDK.Lib.AccountData mAccountData = (SDK.Lib.AccountData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.AccountData));
			playerData.mAccountData = mAccountData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mAccountData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mFriendData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.FriendData mFriendData = (SDK.Lib.FriendData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.FriendData));
			playerData.mFriendData = mFriendData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mFriendData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mSocialData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.SocialData mSocialData = (SDK.Lib.SocialData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.SocialData));
			playerData.mSocialData = mSocialData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mSocialData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mTeamData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// A value of another data type, for example a ShopData assigned to mTeamData, fails
			// this check before the assignment.
			SDK.Lib.TeamData mTeamData = (SDK.Lib.TeamData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.TeamData));
			playerData.mTeamData = mTeamData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mTeamData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mShopData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.ShopData mShopData = (SDK.Lib.ShopData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.ShopData));
			playerData.mShopData = mShopData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mShopData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mHeroData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.HeroData mHeroData = (SDK.Lib.HeroData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.HeroData));
			playerData.mHeroData = mHeroData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mHeroData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mChatData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// Stores the reference directly; the ChatData object is shared between Lua and C#, so
			// later changes made through either side are visible to both.
			SDK.Lib.ChatData mChatData = (SDK.Lib.ChatData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.ChatData));
			playerData.mChatData = mChatData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mChatData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mMailData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.MailData mMailData = (SDK.Lib.MailData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.MailData));
			playerData.mMailData = mMailData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mMailData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mMiscData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.MiscData mMiscData = (SDK.Lib.MiscData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.MiscData));
			playerData.mMiscData = mMiscData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mMiscData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mSignData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// A nil receiver reaches the assignment below and throws there, which the catch
			// reports as indexing mSignData on nil.
			SDK.Lib.SignData mSignData = (SDK.Lib.SignData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.SignData));
			playerData.mSignData = mSignData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mSignData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mDailyTaskData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			SDK.Lib.DailyTaskData mDailyTaskData = (SDK.Lib.DailyTaskData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.DailyTaskData));
			playerData.mDailyTaskData = mDailyTaskData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mDailyTaskData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mAssertPathData(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SDK.Lib.PlayerData playerData = (SDK.Lib.PlayerData)o;
			// Last setter; like the others, it changes only the single named field of the
			// receiver.
			SDK.Lib.AssertPathData mAssertPathData = (SDK.Lib.AssertPathData)ToLua.CheckObject(L, 2, typeof(SDK.Lib.AssertPathData));
			playerData.mAssertPathData = mAssertPathData;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o != null) ? e.Message : "attempt to index mAssertPathData on a nil value");
		}
		return result;
	}
}
