/*
 * Binds three parameterless HeroData getters and __tostring to Lua. Each getter requires exactly
 * the receiver on the stack, calls the C# getter, pushes the result as a Lua number and returns 1
 * for that one value.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.HeroData to Lua so a script can read the money.
/// </summary>
public class SDK_Lib_HeroDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.HeroData), typeof(System.Object), null);
		L.RegFunction("getMoney", new LuaCSFunction(getMoney));
		L.RegFunction("getTicket", new LuaCSFunction(getTicket));
		L.RegFunction("getPlastic", new LuaCSFunction(getPlastic));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which AOT builds
	/// such as IL2CPP need for callbacks passed as delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getMoney(IntPtr L)
	{
		try
		{
			// Calling with a dot instead of a colon leaves the count at 0, so the call fails here
			// with a Lua error.
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.HeroData obj = (SDK.Lib.HeroData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.HeroData));
			LuaDLL.lua_pushnumber(L, obj.getMoney());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getTicket(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.HeroData obj = (SDK.Lib.HeroData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.HeroData));
			LuaDLL.lua_pushnumber(L, obj.getTicket());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getPlastic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.HeroData obj = (SDK.Lib.HeroData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.HeroData));
			LuaDLL.lua_pushnumber(L, obj.getPlastic());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
