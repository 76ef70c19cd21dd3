/*
 * Exposes SDK.Lib.VersionSys to Lua through the ToLua bridge. Register declares the class and
 * binds each Lua-visible name to a static callback. Each callback reads its arguments from the Lua
 * stack, calls the matching VersionSys member or field, and pushes any result back. Method
 * callbacks expect the instance in Lua argument 1, so a colon call such as v:getFileVer(name)
 * supplies it, while fields are reached through getter and setter pairs. Every callback catches C#
 * exceptions, turns them into Lua errors, and returns how many values it left on the Lua stack.
 */
using UnityEngine;
using SDK.Lib;

/// <summary>
/// Holds only static callbacks and keeps no state of its own; each callback gets the raw Lua state
/// pointer as L, so all input and output passes through the Lua stack.
/// </summary>
public class SDK_Lib_VersionSysWrap
{
	/// <summary>
	/// Every RegFunction and RegVar between BeginClass and EndClass attaches to the VersionSys
	/// class table, so a registration moved outside that pair would not be bound to the class.
	/// Lua-side names match the C# member names, and New maps to the constructor callback.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second type names System.Object as the base, so Lua sees VersionSys without any
		// other bound base class.
		L.BeginClass(typeof(SDK.Lib.VersionSys), typeof(System.Object));
		L.RegFunction("init", init);
		L.RegFunction("loadAllLocalVer", loadAllLocalVer);
		L.RegFunction("getMajorVersion", getMajorVersion);
		L.RegFunction("getMinorVersion", getMinorVersion);
		L.RegFunction("getPatchVersion", getPatchVersion);
		L.RegFunction("getTimeStamp", getTimeStamp);
		L.RegFunction("getDetailVersionString", getDetailVersionString);
		L.RegFunction("getDotVersionString", getDotVersionString);
		L.RegFunction("getVersionString", getVersionString);
		L.RegFunction("loadWebMiniVerFile", loadWebMiniVerFile);
		L.RegFunction("loadWebVerFile", loadWebVerFile);
		L.RegFunction("onWebMiniLoaded", onWebMiniLoaded);
		L.RegFunction("onWebVerLoaded", onWebVerLoaded);
		L.RegFunction("getFileVer", getFileVer);
		L.RegFunction("saveWebMiniOrPVerToPersistentPath", saveWebMiniOrPVerToPersistentPath);
		L.RegFunction("updateLocalVerFile", updateLocalVerFile);
		// New is registered like an ordinary function, so Lua creates instances with
		// VersionSys.New() and not with C# syntax.
		L.RegFunction("New", _CreateSDK_Lib_VersionSys);
		// __tostring makes Lua's tostring(v) format the object through the library's default
		// formatter instead of printing a bare reference.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so a Lua read like v.mServerVer or an
		// assignment like v.mMiniVer = s runs the matching callbacks below.
		L.RegVar("mServerVer", get_mServerVer, set_mServerVer);
		L.RegVar("mLocalVer", get_mLocalVer, set_mLocalVer);
		L.RegVar("mMiniLoadResultDispatch", get_mMiniLoadResultDispatch, set_mMiniLoadResultDispatch);
		L.RegVar("mLoadResultDispatch", get_mLoadResultDispatch, set_mLoadResultDispatch);
		L.RegVar("mIsNeedUpdateApp", get_mIsNeedUpdateApp, set_mIsNeedUpdateApp);
		L.RegVar("mIsNeedUpdateVerFile", get_mIsNeedUpdateVerFile, set_mIsNeedUpdateVerFile);
		L.RegVar("mMiniVer", get_mMiniVer, set_mMiniVer);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the callback as one that native code may invoke; ahead-of-time compiled
	/// Mono targets need it because Lua calls these functions from unmanaged code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSDK_Lib_VersionSys(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns how many arguments Lua passed. VersionSys.New() gives 0 and is
			// the only accepted form; New(x) with any argument falls through to the throw below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SDK.Lib.VersionSys obj = new SDK.Lib.VersionSys();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, sits on the stack as the
				// call's result.
				return 1;
			}

			// Reached for any nonzero argument count, and raises a Lua error that names the
			// constructor.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.VersionSys.New");
		}
		catch (System.Exception e)
		{
			// Catching here keeps a C# exception from unwinding across the native Lua boundary; it
			// is reported to the Lua caller as an error instead.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int init(System.IntPtr L)
	{
		try
		{
			// Argument 1 is the instance itself, so a call with no other arguments still counts as
			// one. A dot call like VersionSys.init() passes zero arguments and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject checks slot 1 against the VersionSys type before the cast, so a wrong
			// receiver fails here before init runs.
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			obj.init();
			// Members returning void push nothing, so these callbacks return 0 results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loadAllLocalVer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			obj.loadAllLocalVer();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getMajorVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			// The string comes straight from VersionSys; this wrapper adds no formatting or
			// caching.
			System.String o = obj.getMajorVersion();
			// The returned string is pushed onto the stack and counted as the single result.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getMinorVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			System.String o = obj.getMinorVersion();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getPatchVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			System.String o = obj.getPatchVersion();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getTimeStamp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			System.String o = obj.getTimeStamp();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getDetailVersionString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			// The detail, dot and plain version strings all follow this shape and differ only in
			// which VersionSys member is called.
			System.String o = obj.getDetailVersionString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getDotVersionString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			System.String o = obj.getDotVersionString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getVersionString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			System.String o = obj.getVersionString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loadWebMiniVerFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			// Lua gets no value back and no loading state is read here; any later notice arrives
			// through the loaded callbacks and the dispatch fields.
			obj.loadWebMiniVerFile();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loadWebVerFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			obj.loadWebVerFile();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int onWebMiniLoaded(System.IntPtr L)
	{
		try
		{
			// Three slots: the instance, a dispatch object and a number. onWebVerLoaded uses the
			// same layout.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			// Slot 2 must hold an object usable as IDispatchObject; any other value fails here
			// before the number is read.
			SDK.Lib.IDispatchObject arg0 = (SDK.Lib.IDispatchObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(SDK.Lib.IDispatchObject));
			// Lua numbers arrive as doubles and the cast drops the fraction, so 7.9 reaches the
			// uint parameter as 7.
			System.UInt32 arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.onWebMiniLoaded(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int onWebVerLoaded(System.IntPtr L)
	{
		try
		{
			// Same argument layout and checks as onWebMiniLoaded, but the call is forwarded to
			// onWebVerLoaded.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			SDK.Lib.IDispatchObject arg0 = (SDK.Lib.IDispatchObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(SDK.Lib.IDispatchObject));
			System.UInt32 arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.onWebVerLoaded(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getFileVer(System.IntPtr L)
	{
		try
		{
			// Two slots: the instance plus the string key that getFileVer receives.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The key is passed through unchanged, and whatever string getFileVer returns is
			// pushed back as the single result.
			System.String o = obj.getFileVer(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int saveWebMiniOrPVerToPersistentPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			// Takes only the instance; any file writing happens inside VersionSys, and no result
			// is pushed back.
			obj.saveWebMiniOrPVerToPersistentPath();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int updateLocalVerFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.VersionSys));
			// Like the save callback, this only forwards the call and returns no values.
			obj.updateLocalVerFile();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mServerVer(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		object o = null;

		try
		{
			// Unlike the method callbacks, the getters use ToObject with no type check. If the
			// receiver is nil, o stays null and the cast still succeeds, then the field read
			// throws and the catch reports it as indexing a nil value.
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			SDK.Lib.ServerVer ret = obj.mServerVer;
			// Pushes the ServerVer object held in the field, so Lua works with the object the
			// field refers to.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// For example, reading mServerVer on nil yields the nil-index message. A receiver of
			// another type fails the cast instead, and that exception's own message is shown.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mServerVer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mLocalVer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			SDK.Lib.LocalVer ret = obj.mLocalVer;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLocalVer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mMiniLoadResultDispatch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			// Both dispatch fields share the AddOnceAndCallOnceEventDispatch type; the mini and
			// full load paths keep separate instances only through these two fields.
			SDK.Lib.AddOnceAndCallOnceEventDispatch ret = obj.mMiniLoadResultDispatch;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mMiniLoadResultDispatch on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mLoadResultDispatch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			SDK.Lib.AddOnceAndCallOnceEventDispatch ret = obj.mLoadResultDispatch;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLoadResultDispatch on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mIsNeedUpdateApp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			System.Boolean ret = obj.mIsNeedUpdateApp;
			// The flag is pushed as a native Lua boolean, so Lua tests it directly with if.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNeedUpdateApp on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mIsNeedUpdateVerFile(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			System.Boolean ret = obj.mIsNeedUpdateVerFile;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNeedUpdateVerFile on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mMiniVer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			System.String ret = obj.mMiniVer;
			// mMiniVer is pushed as a plain Lua string, not as a wrapped object.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mMiniVer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mServerVer(System.IntPtr L)
	{
		// Setter layout: slot 1 is the receiver and slot 2 is the new value, the order Lua uses
		// for v.mServerVer = x.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			// The value is type-checked before the assignment, so a mismatched value raises an
			// error and leaves the field as it was.
			SDK.Lib.ServerVer arg0 = (SDK.Lib.ServerVer)LuaInterface.ToLua.CheckObject(L, 2, typeof(SDK.Lib.ServerVer));
			obj.mServerVer = arg0;
			// Assignments return no values to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			// A nil receiver gets the same message as the getter, so reads and writes on nil
			// report alike.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mServerVer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mLocalVer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			// The same check-then-assign order as mServerVer applies, here against LocalVer.
			SDK.Lib.LocalVer arg0 = (SDK.Lib.LocalVer)LuaInterface.ToLua.CheckObject(L, 2, typeof(SDK.Lib.LocalVer));
			obj.mLocalVer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLocalVer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mMiniLoadResultDispatch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			// Either dispatch field can be replaced from Lua, and the checked object becomes the
			// one the VersionSys instance holds from then on.
			SDK.Lib.AddOnceAndCallOnceEventDispatch arg0 = (SDK.Lib.AddOnceAndCallOnceEventDispatch)LuaInterface.ToLua.CheckObject(L, 2, typeof(SDK.Lib.AddOnceAndCallOnceEventDispatch));
			obj.mMiniLoadResultDispatch = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mMiniLoadResultDispatch on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mLoadResultDispatch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			SDK.Lib.AddOnceAndCallOnceEventDispatch arg0 = (SDK.Lib.AddOnceAndCallOnceEventDispatch)LuaInterface.ToLua.CheckObject(L, 2, typeof(SDK.Lib.AddOnceAndCallOnceEventDispatch));
			obj.mLoadResultDispatch = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLoadResultDispatch on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mIsNeedUpdateApp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			// luaL_checkboolean reads slot 2 as the new flag value before the field is touched.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.mIsNeedUpdateApp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNeedUpdateApp on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mIsNeedUpdateVerFile(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			// Same check-then-assign pattern as mIsNeedUpdateApp, for the second update flag.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.mIsNeedUpdateVerFile = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNeedUpdateVerFile on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mMiniVer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SDK.Lib.VersionSys obj = (SDK.Lib.VersionSys)o;
			// CheckString reads slot 2 before the assignment, so a failed read leaves mMiniVer
			// unchanged.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.mMiniVer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mMiniVer on a nil value" : e.Message);
		}
	}
}
