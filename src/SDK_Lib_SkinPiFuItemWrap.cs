/*
 * Exposes SDK.Lib.SkinPiFuItem to Lua scripts through the LuaInterface binding layer. Register
 * declares the class and maps each Lua name to a static callback. Each callback reads its
 * arguments from the Lua stack by index, with slot 1 holding the receiver, then calls the matching
 * C# method, pushes any result and returns how many values it pushed. Every callback catches
 * exceptions and hands them to toluaL_exception, which raises them as Lua errors. Register has to
 * run on the LuaState before scripts can use these names.
 */
using System;
using LuaInterface;
using SDK;

public class SDK_Lib_SkinPiFuItemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Names registered between BeginClass and EndClass belong to this class, and SkinItem is
		// given as its base type.
		L.BeginClass(typeof(SDK.Lib.SkinPiFuItem), typeof(SDK.Lib.SkinItem));
		L.RegFunction("getSvrItem", new LuaInterface.LuaCSFunction(SDK_Lib_SkinPiFuItemWrap.getSvrItem));
		L.RegFunction("setSvrItem", new LuaInterface.LuaCSFunction(SDK_Lib_SkinPiFuItemWrap.setSvrItem));
		L.RegFunction("getDisappearTS", new LuaInterface.LuaCSFunction(SDK_Lib_SkinPiFuItemWrap.getDisappearTS));
		L.RegFunction("getBaseId", new LuaInterface.LuaCSFunction(SDK_Lib_SkinPiFuItemWrap.getBaseId));
		L.RegFunction("getTypeByBaseObjectId", new LuaInterface.LuaCSFunction(SDK_Lib_SkinPiFuItemWrap.getTypeByBaseObjectId));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(SDK_Lib_SkinPiFuItemWrap._CreateSDK_Lib_SkinPiFuItem));
		// The __tostring metamethod uses the generic op_ToString helper rather than a method of
		// this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	/// <summary>
	/// The attribute marks the method as a callback that native Lua code can invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSDK_Lib_SkinPiFuItem(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only the zero-argument form is accepted, so New with any argument raises a Lua
			// error.
			if (num == 0)
			{
				SDK.Lib.SkinPiFuItem o = new SDK.Lib.SkinPiFuItem();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.SkinPiFuItem.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getSvrItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if slot 1 is not a SkinPiFuItem, for example when the
			// method is called with a dot instead of a colon.
			SDK.Lib.SkinPiFuItem skinPiFuItem = (SDK.Lib.SkinPiFuItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinPiFuItem));
			object svrItem = skinPiFuItem.getSvrItem();
			ToLua.Push(L, svrItem);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setSvrItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SkinPiFuItem skinPiFuItem = (SDK.Lib.SkinPiFuItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinPiFuItem));
			// ToVarObject accepts any Lua value, so the stored item is not type-checked here.
			object item = ToLua.ToVarObject(L, 2);
			skinPiFuItem.setSvrItem(item);
			// Returns 0 because nothing is pushed.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getDisappearTS(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SkinPiFuItem skinPiFuItem = (SDK.Lib.SkinPiFuItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinPiFuItem));
			uint disappearTS = skinPiFuItem.getDisappearTS();
			// The uint result is pushed as a Lua number, a double, which holds every uint value
			// exactly.
			LuaDLL.lua_pushnumber(L, disappearTS);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getBaseId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.SkinPiFuItem skinPiFuItem = (SDK.Lib.SkinPiFuItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinPiFuItem));
			uint baseId = skinPiFuItem.getBaseId();
			LuaDLL.lua_pushnumber(L, baseId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getTypeByBaseObjectId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.SkinPiFuItem skinPiFuItem = (SDK.Lib.SkinPiFuItem)ToLua.CheckObject(L, 1, typeof(SDK.Lib.SkinPiFuItem));
			// luaL_checknumber raises an error for a non-number, and the cast drops any fractional
			// part, so 12.9 becomes 12.
			uint baseObjectId = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint typeByBaseObjectId = skinPiFuItem.getTypeByBaseObjectId(baseObjectId);
			LuaDLL.lua_pushnumber(L, typeByBaseObjectId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
