/*
 * Binds four SkinItem getters into a Lua class derived from the ObjectItemBase class, so Lua code
 * can read a skin's timing, base id and type. Each getter pushes its result as a Lua number and
 * returns 1, telling Lua that one value was produced.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.SkinItem's getters to Lua (skins and bullets).
/// </summary>
public class SDK_Lib_SkinItemWrap
{
	public static void Register(LuaState L)
	{
		// Passing ObjectItemBase as the base type registers SkinItem as a subclass of that Lua
		// class, which SkinBulletItem in turn extends.
		L.BeginClass(typeof(SDK.Lib.SkinItem), typeof(SDK.Lib.ObjectItemBase), null);
		L.RegFunction("getDisappearTS", getDisappearTS);
		L.RegFunction("getBaseId", getBaseId);
		L.RegFunction("getType", getType);
		L.RegFunction("getTypeByBaseObjectId", getTypeByBaseObjectId);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDisappearTS(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SkinItem obj = (SDK.Lib.SkinItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinItem));
			// lua_pushnumber takes a double, so the returned value reaches Lua as a Lua number
			// whatever its C# numeric type.
			LuaDLL.lua_pushnumber(L, obj.getDisappearTS());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getBaseId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SkinItem obj = (SDK.Lib.SkinItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinItem));
			LuaDLL.lua_pushnumber(L, obj.getBaseId());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SkinItem obj = (SDK.Lib.SkinItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinItem));
			LuaDLL.lua_pushnumber(L, obj.getType());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTypeByBaseObjectId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SkinItem obj = (SDK.Lib.SkinItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinItem));
			// Unlike the other getters, this one takes a second argument, converted to uint before
			// the lookup, so its count is 2.
			LuaDLL.lua_pushnumber(L, obj.getTypeByBaseObjectId((uint)LuaDLL.luaL_checknumber(L, 2)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
