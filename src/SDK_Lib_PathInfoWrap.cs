/*
 * Each PathInfo string field gets a getter and a setter. Getters push the field as a Lua string
 * and return 1; setters read the new value from stack slot 2 and return 0.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds SDK.Lib.PathInfo (the sprite paths ShareData.getPlanePathAndImage hands Lua) with read/write fields.
/// </summary>
public class SDK_Lib_PathInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.PathInfo), typeof(object), null);
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("spritePath", new LuaCSFunction(get_spritePath), new LuaCSFunction(set_spritePath));
		L.RegVar("spriteName", new LuaCSFunction(get_spriteName), new LuaCSFunction(set_spriteName));
		L.RegVar("shadowName", new LuaCSFunction(get_shadowName), new LuaCSFunction(set_shadowName));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spritePath(IntPtr L)
	{
		// obj is declared before try so the catch can tell a nil receiver from other failures. If
		// obj is null, ToObject found nothing at slot 1 and the message names the field being
		// indexed; otherwise the exception's own message is kept.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// ToObject does not check the type. A receiver that is not a PathInfo throws
			// InvalidCastException here, and because obj is then non-null, the catch reports that
			// exception's message.
			SDK.Lib.PathInfo obj2 = (SDK.Lib.PathInfo)obj;
			string spritePath = obj2.spritePath;
			LuaDLL.lua_pushstring(L, spritePath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index spritePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spriteName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SDK.Lib.PathInfo obj2 = (SDK.Lib.PathInfo)obj;
			string spriteName = obj2.spriteName;
			LuaDLL.lua_pushstring(L, spriteName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index spriteName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shadowName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SDK.Lib.PathInfo obj2 = (SDK.Lib.PathInfo)obj;
			string shadowName = obj2.shadowName;
			LuaDLL.lua_pushstring(L, shadowName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index shadowName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spritePath(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SDK.Lib.PathInfo obj2 = (SDK.Lib.PathInfo)obj;
			// CheckString validates the value at slot 2. If it is rejected, the assignment below
			// never runs and the old path stays.
			string spritePath = ToLua.CheckString(L, 2);
			obj2.spritePath = spritePath;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index spritePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spriteName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SDK.Lib.PathInfo obj2 = (SDK.Lib.PathInfo)obj;
			string spriteName = ToLua.CheckString(L, 2);
			obj2.spriteName = spriteName;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index spriteName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shadowName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SDK.Lib.PathInfo obj2 = (SDK.Lib.PathInfo)obj;
			// As in the other setters, the receiver is resolved first, so a nil path object is
			// reported as indexing shadowName on a nil value.
			string shadowName = ToLua.CheckString(L, 2);
			obj2.shadowName = shadowName;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index shadowName on a nil value");
		}
	}
}
