/*
 * Registers eighteen ShareData methods and __tostring with Lua. Each wrapper checks the exact
 * argument count, including the receiver, fetches the ShareData at slot 1 with a type check, and
 * converts any further arguments. It then calls the method and returns how many values it pushed:
 * 0 for actions, 1 for getters. Exceptions from the checks or the call surface in Lua as errors
 * through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes to Lua the SDK.Lib.ShareData methods the game's screens call.
/// </summary>
public class SDK_Lib_ShareDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.ShareData), typeof(System.Object), null);
		// Each string is the name scripts use in a colon call, as share:BackHall(). Renaming it
		// here breaks those scripts even if the C# method keeps its name.
		L.RegFunction("BackHall", new LuaCSFunction(BackHall));
		L.RegFunction("ReconnectEnterRoom", new LuaCSFunction(ReconnectEnterRoom));
		L.RegFunction("relogin", new LuaCSFunction(relogin));
		L.RegFunction("swtichAcc", new LuaCSFunction(swtichAcc));
		L.RegFunction("openAskUrl", new LuaCSFunction(openAskUrl));
		L.RegFunction("setIsUnlockedTeamGame", new LuaCSFunction(setIsUnlockedTeamGame));
		L.RegFunction("getIsUnlockedTeamGame", new LuaCSFunction(getIsUnlockedTeamGame));
		L.RegFunction("setShotCD", new LuaCSFunction(setShotCD));
		L.RegFunction("getShortLink", new LuaCSFunction(getShortLink));
		L.RegFunction("getLoginResult", new LuaCSFunction(getLoginResult));
		L.RegFunction("playUIEffect", new LuaCSFunction(playUIEffect));
		L.RegFunction("stopUIEffect", new LuaCSFunction(stopUIEffect));
		L.RegFunction("luaLog2File", new LuaCSFunction(luaLog2File));
		L.RegFunction("getPlanePathAndImage", new LuaCSFunction(getPlanePathAndImage));
		L.RegFunction("getHalfWidthOfScreen", new LuaCSFunction(getHalfWidthOfScreen));
		L.RegFunction("getHalfHeightOfScreen", new LuaCSFunction(getHalfHeightOfScreen));
		L.RegFunction("getIsChatDlgOpened", new LuaCSFunction(getIsChatDlgOpened));
		L.RegFunction("getIsMailDlgOpened", new LuaCSFunction(getIsMailDlgOpened));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int BackHall(IntPtr L)
	{
		try
		{
			// A count of 1 means the receiver only, so share:BackHall() passes and
			// share.BackHall() fails with a Lua error.
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			obj.BackHall();
			return 0;
		}
		catch (Exception e)
		{
			// Any throw from the check or from BackHall itself ends up here, so a C# exception
			// does not unwind into the native Lua caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReconnectEnterRoom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			obj.ReconnectEnterRoom();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int relogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			obj.relogin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int swtichAcc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			obj.swtichAcc();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int openAskUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			obj.openAskUrl();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int setIsUnlockedTeamGame(IntPtr L)
	{
		try
		{
			// Two slots are expected: the receiver and the boolean flag, which is passed straight
			// to setIsUnlockedTeamGame.
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.setIsUnlockedTeamGame(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getIsUnlockedTeamGame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// The result is pushed with lua_pushboolean, so Lua gets true or false, unlike the
			// numeric flags in RankInfo.
			LuaDLL.lua_pushboolean(L, obj.getIsUnlockedTeamGame());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int setShotCD(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// The cooldown arrives as a Lua number and is truncated to uint, so 2.5 becomes 2.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.setShotCD(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getShortLink(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			LuaDLL.lua_pushstring(L, obj.getShortLink());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getLoginResult(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// PushObject gives Lua a userdata for the returned C# object, so the script sees the
			// members that object's own type binding registers.
			ToLua.PushObject(L, obj.getLoginResult());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int playUIEffect(IntPtr L)
	{
		try
		{
			// Three slots are expected: the receiver, a GameObject type-checked at slot 2, and a
			// number at slot 3. A host that is not a GameObject raises an error before
			// playUIEffect runs.
			ToLua.CheckArgsCount(L, 3);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// The cast truncates toward zero, so 4.9 plays as 4.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.playUIEffect(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int stopUIEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// stopUIEffect takes no argument besides the receiver, so Lua cannot name which effect
			// to stop.
			obj.stopUIEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int luaLog2File(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// The log text must be a string at slot 2, and it is passed to luaLog2File unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.luaLog2File(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getPlanePathAndImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// The id at slot 2 is truncated to uint before the lookup, and the result goes back to
			// Lua as one pushed object.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			ToLua.PushObject(L, obj.getPlanePathAndImage(arg0));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getHalfWidthOfScreen(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// Both screen getters take only the receiver and push their result as a Lua number.
			LuaDLL.lua_pushnumber(L, obj.getHalfWidthOfScreen());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getHalfHeightOfScreen(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			LuaDLL.lua_pushnumber(L, obj.getHalfHeightOfScreen());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getIsChatDlgOpened(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// The result is pushed as a Lua boolean, so a script can test it directly with if.
			LuaDLL.lua_pushboolean(L, obj.getIsChatDlgOpened());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getIsMailDlgOpened(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ShareData obj = (SDK.Lib.ShareData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShareData));
			// This works like the chat check: a Lua boolean that reflects getIsMailDlgOpened at
			// the moment of the call.
			LuaDLL.lua_pushboolean(L, obj.getIsMailDlgOpened());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
