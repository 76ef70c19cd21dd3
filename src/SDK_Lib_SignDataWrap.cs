/*
 * Binds six SignData methods for sign-in, seven-day rewards and sharing into a Lua class. Every
 * binding follows the same steps: check the argument count, fetch the SignData object at index 1,
 * convert any extra argument, call the method and return nothing to Lua. Four of the methods take
 * no argument beyond the object itself.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.SignData's sign-in and share requests to Lua.
/// </summary>
public class SDK_Lib_SignDataWrap
{
	/// <summary>
	/// The registered strings are the names Lua code calls, and they match the C# method names,
	/// including the capitalised ReqShareData and ReqGetShareReward.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.SignData), typeof(object), null);
		L.RegFunction("reqDaySignin", reqDaySignin);
		L.RegFunction("reqReceiveCumulaReward", reqReceiveCumulaReward);
		L.RegFunction("reqAcquireLoginSevenDayReward", reqAcquireLoginSevenDayReward);
		L.RegFunction("reqViewLoginSevenDayReward", reqViewLoginSevenDayReward);
		L.RegFunction("ReqShareData", ReqShareData);
		L.RegFunction("ReqGetShareReward", ReqGetShareReward);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqDaySignin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SignData obj = (SDK.Lib.SignData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SignData));
			obj.reqDaySignin();
			return 0;
		}
		catch (Exception e)
		{
			// Exceptions from the type check or the call are turned into a Lua error here instead
			// of escaping into the native Lua runtime.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqReceiveCumulaReward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SignData obj = (SDK.Lib.SignData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SignData));
			// The Lua number is cast to byte, dropping any fraction, so 2.9 arrives as 2, and only
			// values from 0 to 255 fit the parameter.
			obj.reqReceiveCumulaReward((byte)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqAcquireLoginSevenDayReward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SignData obj = (SDK.Lib.SignData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SignData));
			obj.reqAcquireLoginSevenDayReward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqViewLoginSevenDayReward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SignData obj = (SDK.Lib.SignData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SignData));
			obj.reqViewLoginSevenDayReward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReqShareData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SignData obj = (SDK.Lib.SignData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SignData));
			obj.ReqShareData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReqGetShareReward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SignData obj = (SDK.Lib.SignData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SignData));
			// The share reward argument is cast to uint, so a fractional number such as 4.5 is
			// passed as 4.
			obj.ReqGetShareReward((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
