/*
 * Exposes SDK.Lib.ObjectItemBase to Lua through ToLua with only a constructor and string
 * conversion. Register must run for Lua to see the class, and New pushes one new instance when
 * called with no arguments and raises a Lua error otherwise.
 */
using System;
using LuaInterface;

public class SDK_Lib_ObjectItemBaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.ObjectItemBase), typeof(System.Object), null);
		L.RegFunction("New", new LuaCSFunction(_CreateSDK_Lib_ObjectItemBase));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSDK_Lib_ObjectItemBase(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SDK.Lib.ObjectItemBase obj = new SDK.Lib.ObjectItemBase();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.ObjectItemBase.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
