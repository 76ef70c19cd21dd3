/*
 * Gives Lua read-only access to Ctx: the static mInstance and three instance fields, each
 * registered with a getter and no setter.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.Ctx to Lua so scripts reach the live objects.
/// </summary>
public class SDK_Lib_CtxWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.Ctx), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("mInstance", new LuaCSFunction(get_mInstance), null);
		L.RegVar("mPlayerData", new LuaCSFunction(get_mPlayerData), null);
		L.RegVar("mShareData", new LuaCSFunction(get_mShareData), null);
		L.RegVar("mBeginnerGuideSys", new LuaCSFunction(get_mBeginnerGuideSys), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mInstance(IntPtr L)
	{
		try
		{
			// mInstance is static, so nothing is read from the stack. The object pushed here is
			// the receiver that the other three getters expect at slot 1.
			ToLua.PushObject(L, SDK.Lib.Ctx.mInstance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mPlayerData(IntPtr L)
	{
		try
		{
			// ToObject does no type check, unlike CheckObject in the method wrappers. A nil
			// receiver leaves obj null, the field access then throws, and toluaL_exception turns
			// that into a Lua error.
			SDK.Lib.Ctx obj = (SDK.Lib.Ctx)ToLua.ToObject(L, 1);
			ToLua.PushObject(L, obj.mPlayerData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mShareData(IntPtr L)
	{
		try
		{
			SDK.Lib.Ctx obj = (SDK.Lib.Ctx)ToLua.ToObject(L, 1);
			ToLua.PushObject(L, obj.mShareData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mBeginnerGuideSys(IntPtr L)
	{
		try
		{
			SDK.Lib.Ctx obj = (SDK.Lib.Ctx)ToLua.ToObject(L, 1);
			ToLua.PushObject(L, obj.mBeginnerGuideSys);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
