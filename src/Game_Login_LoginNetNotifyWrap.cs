/*
 * Exposes LoginNetNotify to Lua scripts through the ToLua binding layer. Register declares the
 * class with NetModuleDispHandle as its base and maps each Lua-visible name to a static callback.
 * Each callback reads arguments from the Lua stack at L, checks their count and types, and calls
 * the matching instance method on the object in slot 1. It returns how many values it pushed back
 * onto the stack. Exceptions thrown inside a callback are caught and passed to toluaL_exception
 * instead of propagating out. Register must run before any script uses these names.
 */
using System;
using SDK.Lib;
using Game.Login;

public class Game_Login_LoginNetNotifyWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction call between BeginClass and EndClass attaches to this class, so
		// registrations must stay inside that pair.
		L.BeginClass(typeof(LoginNetNotify), typeof(NetModuleDispHandle), null);
		// A method group converts implicitly to LuaCSFunction, so this line registers the same way
		// as the explicit delegate constructions below.
		L.RegFunction("init", Game_Login_LoginNetNotifyWrap.init);
		L.RegFunction("dispose", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.dispose));
		L.RegFunction("init_GB", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.init_GB));
		L.RegFunction("OnLogin", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.OnLogin));
		L.RegFunction("OnSwitchAcc", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.OnSwitchAcc));
		L.RegFunction("OnHeartBeat", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.OnHeartBeat));
		L.RegFunction("setServerIP", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.setServerIP));
		L.RegFunction("getHttpHistoryRank", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.getHttpHistoryRank));
		L.RegFunction("loginGiant", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.loginGiant));
		L.RegFunction("enterUserCenter", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.enterUserCenter));
		L.RegFunction("enterRoom", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.enterRoom));
		L.RegFunction("JoinRoom", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap.JoinRoom));
		// Scripts create instances through "New", which runs the constructor callback rather than
		// a Lua-side constructor.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(Game_Login_LoginNetNotifyWrap._CreateGame_Login_LoginNetNotify));
		// Hooks Lua's __tostring metamethod to the generic ToLua.op_ToString, so calling tostring
		// on a wrapped instance goes through that helper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Mono and IL2CPP ahead-of-time builds need this attribute to let native Lua code call back
	/// into this static method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGame_Login_LoginNetNotify(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments passed. The constructor takes none:
			// LoginNetNotify.New() produces an object, while New(5) raises the error below.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				LoginNetNotify o = new LoginNetNotify();
				LuaInterface.ToLua.PushObject(L, o);
				// Returns 1 because exactly one value, the new object, was pushed.
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Game.Login.LoginNetNotify.New");
			}
		}
		catch (Exception e)
		{
			// The exception is turned into a Lua error, and its return value is handed back to Lua
			// as this callback's result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int init(IntPtr L)
	{
		int result;
		try
		{
			// The one expected argument is the instance itself, which a script passes as self when
			// it calls obj:init(). Any other count raises an error before the method runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if slot 1 is not a LoginNetNotify, so the cast that
			// follows only sees a matching object.
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			loginNetNotify.init();
			// A result of 0 tells Lua that no return values were pushed. The same holds for every
			// void wrapper below.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int dispose(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			loginNetNotify.dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int init_GB(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			loginNetNotify.init_GB();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnLogin(IntPtr L)
	{
		int result;
		try
		{
			// The three slots are self, a string name and a protobuf message object, as in
			// obj:OnLogin(name, msg). OnSwitchAcc and OnHeartBeat use the same shape.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			// Slot 3 must hold an object that ToLua accepts as ProtoBuf.IExtensible.
			ProtoBuf.IExtensible protoObject = (ProtoBuf.IExtensible)LuaInterface.ToLua.CheckObject(L, 3, typeof(ProtoBuf.IExtensible));
			loginNetNotify.OnLogin(name, protoObject);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnSwitchAcc(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			ProtoBuf.IExtensible protoObject = (ProtoBuf.IExtensible)LuaInterface.ToLua.CheckObject(L, 3, typeof(ProtoBuf.IExtensible));
			loginNetNotify.OnSwitchAcc(name, protoObject);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnHeartBeat(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			ProtoBuf.IExtensible protoObject = (ProtoBuf.IExtensible)LuaInterface.ToLua.CheckObject(L, 3, typeof(ProtoBuf.IExtensible));
			loginNetNotify.OnHeartBeat(name, protoObject);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setServerIP(IntPtr L)
	{
		int result;
		try
		{
			// Like init, this wrapper accepts only self. The same applies to getHttpHistoryRank,
			// loginGiant and enterUserCenter.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			loginNetNotify.setServerIP();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getHttpHistoryRank(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			loginNetNotify.getHttpHistoryRank();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int loginGiant(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			loginNetNotify.loginGiant();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int enterUserCenter(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			loginNetNotify.enterUserCenter();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int enterRoom(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments are expected: self and a numeric room id.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			// luaL_checknumber returns a double, and the cast to uint drops the fraction. For
			// example, 1001 becomes 1001u and 12.7 becomes 12.
			uint roomId = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			loginNetNotify.enterRoom(roomId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int JoinRoom(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are expected: self, a numeric room id converted the same way as in
			// enterRoom, and a configuration string.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LoginNetNotify loginNetNotify = (LoginNetNotify)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoginNetNotify));
			uint roomId = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckString raises an error unless slot 3 holds a value that ToLua can read as a
			// string.
			string gameConfig = LuaInterface.ToLua.CheckString(L, 3);
			loginNetNotify.JoinRoom(roomId, gameConfig);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
