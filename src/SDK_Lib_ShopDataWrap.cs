/*
 * Binds three request methods of SDK.Lib.ShopData into a Lua class, so scripts can call them on a
 * ShopData object with method syntax. Register must run on a LuaState before scripts use the
 * class. Each binding checks the argument count, converts the Lua arguments to the C# parameter
 * types, calls the method and returns no values to Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.ShopData's shop requests to Lua.
/// </summary>
public class SDK_Lib_ShopDataWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction between BeginClass and EndClass attaches its Lua-visible name to this
		// class.
		L.BeginClass(typeof(SDK.Lib.ShopData), typeof(object), null);
		L.RegFunction("reqData", reqData);
		L.RegFunction("reqByShopItem", reqByShopItem);
		L.RegFunction("reqUseEffectId", reqUseEffectId);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqData(IntPtr L)
	{
		try
		{
			// The count includes the object at index 1, so obj:reqData(id) passes exactly 2, and
			// any other count fails before the call.
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ShopData obj = (SDK.Lib.ShopData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShopData));
			obj.reqData((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqByShopItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDK.Lib.ShopData obj = (SDK.Lib.ShopData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShopData));
			obj.reqByShopItem((uint)LuaDLL.luaL_checknumber(L, 2), (uint)LuaDLL.luaL_checknumber(L, 3));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reqUseEffectId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDK.Lib.ShopData obj = (SDK.Lib.ShopData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ShopData));
			obj.reqUseEffectId((uint)LuaDLL.luaL_checknumber(L, 2), LuaDLL.luaL_checkboolean(L, 3));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
