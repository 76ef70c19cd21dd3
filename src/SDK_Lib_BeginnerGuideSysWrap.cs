/*
 * Registers three BeginnerGuideSys methods plus __tostring with a ToLua LuaState. Each callback
 * reads the receiver at stack slot 1 and its arguments from later slots, then calls the C# method.
 * It returns how many values it pushed back, and any C# exception becomes a Lua error through
 * toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.BeginnerGuideSys to Lua so a script can move the live guide.
/// </summary>
public class SDK_Lib_BeginnerGuideSysWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.BeginnerGuideSys), typeof(System.Object), null);
		L.RegFunction("getGuideFSM", new LuaCSFunction(getGuideFSM));
		L.RegFunction("nextGuide", new LuaCSFunction(nextGuide));
		L.RegFunction("setIsEnableGuide", new LuaCSFunction(setIsEnableGuide));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getGuideFSM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.BeginnerGuideSys obj = (SDK.Lib.BeginnerGuideSys)ToLua.CheckObject(L, 1, typeof(SDK.Lib.BeginnerGuideSys));
			ToLua.PushObject(L, obj.getGuideFSM());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int nextGuide(IntPtr L)
	{
		try
		{
			// nextGuide has an optional last argument, so the count is checked by hand instead of
			// with CheckArgsCount: self plus the id is 2, and adding the flag makes 3.
			int count = LuaDLL.lua_gettop(L);
			if (count != 2 && count != 3)
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SDK.Lib.BeginnerGuideSys.nextGuide");
			}
			SDK.Lib.BeginnerGuideSys obj = (SDK.Lib.BeginnerGuideSys)ToLua.CheckObject(L, 1, typeof(SDK.Lib.BeginnerGuideSys));
			// A Lua number arrives as a double and the cast drops the fraction, so 3.7 becomes
			// guide 3.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// When the flag is left out, true is passed, so obj:nextGuide(5) behaves like
			// obj:nextGuide(5, true).
			bool arg1 = count == 3 ? LuaDLL.luaL_checkboolean(L, 3) : true;
			obj.nextGuide(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int setIsEnableGuide(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count != 2 && count != 3)
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SDK.Lib.BeginnerGuideSys.setIsEnableGuide");
			}
			SDK.Lib.BeginnerGuideSys obj = (SDK.Lib.BeginnerGuideSys)ToLua.CheckObject(L, 1, typeof(SDK.Lib.BeginnerGuideSys));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// This uses the same default as nextGuide: a missing second flag becomes true.
			bool arg1 = count == 3 ? LuaDLL.luaL_checkboolean(L, 3) : true;
			obj.setIsEnableGuide(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
