/*
 * Exposes SDK.Lib.NetModuleDispHandle to Lua through ToLua. Register declares the Lua class and
 * binds each Lua-visible name to a static callback. Each callback reads its arguments from the Lua
 * stack, checks their count and types, calls the matching instance method and returns how many
 * values it pushed. Every callback turns a thrown C# exception into a Lua error.
 */
using System;
using LuaInterface;

public class SDK_Lib_NetModuleDispHandleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every registration must sit between BeginClass and EndClass, and the Lua class takes
		// System.Object as its base type.
		L.BeginClass(typeof(SDK.Lib.NetModuleDispHandle), typeof(System.Object), null);
		L.RegFunction("init", new LuaCSFunction(init));
		L.RegFunction("dispose", new LuaCSFunction(dispose));
		L.RegFunction("addCmdHandle", new LuaCSFunction(addCmdHandle));
		L.RegFunction("removeCmdHandle", new LuaCSFunction(removeCmdHandle));
		L.RegFunction("handleMsg", new LuaCSFunction(handleMsg));
		L.RegFunction("New", new LuaCSFunction(_CreateSDK_Lib_NetModuleDispHandle));
		// Lets Lua's tostring() on an instance use ToLua's generic conversion.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method back under ahead-of-time
	/// compilation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSDK_Lib_NetModuleDispHandle(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, so only New() with no arguments builds an
			// object and any other count raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SDK.Lib.NetModuleDispHandle obj = new SDK.Lib.NetModuleDispHandle();
				// One value, the new instance, is pushed, hence the return of 1.
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.NetModuleDispHandle.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		try
		{
			// The only argument is the instance itself, so Lua must call obj:init(), and a missing
			// or wrong-typed self raises a Lua error before init runs.
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.NetModuleDispHandle obj = (SDK.Lib.NetModuleDispHandle)ToLua.CheckObject(L, 1, typeof(SDK.Lib.NetModuleDispHandle));
			obj.init();
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.NetModuleDispHandle obj = (SDK.Lib.NetModuleDispHandle)ToLua.CheckObject(L, 1, typeof(SDK.Lib.NetModuleDispHandle));
			obj.dispose();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int addCmdHandle(IntPtr L)
	{
		try
		{
			// The four arguments are self, a numeric command id, a NetCmdDispHandle and a
			// callback.
			ToLua.CheckArgsCount(L, 4);
			SDK.Lib.NetModuleDispHandle obj = (SDK.Lib.NetModuleDispHandle)ToLua.CheckObject(L, 1, typeof(SDK.Lib.NetModuleDispHandle));
			// The Lua number is cast to int, so a fractional id such as 3.7 becomes 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			SDK.Lib.NetCmdDispHandle arg1 = (SDK.Lib.NetCmdDispHandle)ToLua.CheckObject(L, 3, typeof(SDK.Lib.NetCmdDispHandle));
			SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject> arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

			// The callback may be an existing delegate object or a plain Lua function, and
			// DelegateFactory wraps a Lua function into the MEventDispatchAction delegate type.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>)ToLua.CheckObject(L, 4, typeof(SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>), func) as SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>;
			}

			obj.addCmdHandle(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int removeCmdHandle(IntPtr L)
	{
		try
		{
			// Reads the same four arguments as addCmdHandle, in the same order and with the same
			// checks.
			ToLua.CheckArgsCount(L, 4);
			SDK.Lib.NetModuleDispHandle obj = (SDK.Lib.NetModuleDispHandle)ToLua.CheckObject(L, 1, typeof(SDK.Lib.NetModuleDispHandle));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			SDK.Lib.NetCmdDispHandle arg1 = (SDK.Lib.NetCmdDispHandle)ToLua.CheckObject(L, 3, typeof(SDK.Lib.NetCmdDispHandle));
			SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject> arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>)ToLua.CheckObject(L, 4, typeof(SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>), func) as SDK.Lib.MEventDispatchAction<SDK.Lib.IDispatchObject>;
			}

			obj.removeCmdHandle(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int handleMsg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.NetModuleDispHandle obj = (SDK.Lib.NetModuleDispHandle)ToLua.CheckObject(L, 1, typeof(SDK.Lib.NetModuleDispHandle));
			// The second argument must be a CmdDispInfo instance and is passed on to handleMsg
			// unchanged.
			SDK.Lib.CmdDispInfo arg0 = (SDK.Lib.CmdDispInfo)ToLua.CheckObject(L, 2, typeof(SDK.Lib.CmdDispInfo));
			obj.handleMsg(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
