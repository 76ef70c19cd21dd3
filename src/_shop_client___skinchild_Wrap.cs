/*
 * Exposes the _shop_client_._skinchild_ type to Lua through the ToLua binding layer. Register
 * builds the Lua class table, mapping a zero-argument New constructor, a __tostring hook and six
 * properties to static callbacks. Each callback receives the raw Lua state and reads the target
 * object from stack slot 1. Setters also read the new value from slot 2. Every callback returns
 * how many values it pushed back to Lua. Exceptions thrown inside a callback are caught and turned
 * into Lua errors, so no .NET exception escapes into the native Lua call.
 */
using System;
using LuaInterface;

public class _shop_client___skinchild_Wrap
{
	public _shop_client___skinchild_Wrap()
	{
	}

	/// <summary>
	/// BeginClass opens the class and EndClass closes it, so every RegFunction and RegVar must sit
	/// between those two calls to be attached to this type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(_shop_client_._skinchild_), typeof(object), null);
		L.RegFunction("New", _Create_shop_client___skinchild_);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each of the six properties gets both a getter and a setter, so all of them are readable
		// and writable from Lua.
		L.RegVar("ID", get_ID, set_ID);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("NeedID", get_NeedID, set_NeedID);
		L.RegVar("NeedNum", get_NeedNum, set_NeedNum);
		L.RegVar("Hot", get_Hot, set_Hot);
		L.RegVar("Only", get_Only, set_Only);
		L.EndClass();
	}

	/// <summary>
	/// Builds an instance only when Lua passes no arguments. New() sees a stack top of 0 and
	/// returns the object as its single result, while New(5) sees a top of 1 and raises the
	/// invalid-arguments Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Create_shop_client___skinchild_(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				_shop_client_._skinchild_ _skinchild_ = new _shop_client_._skinchild_();
				ToLua.PushObject(L, _skinchild_);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: _shop_client_._skinchild_.New");
		}
		catch (Exception e)
		{
			// No property is involved in construction, so no custom message is passed and the
			// caught exception alone is reported.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reads ID from the object in slot 1 and pushes it as a Lua number; any uint fits exactly in
	/// the double that lua_pushnumber takes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ID(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The object is stored in obj before this cast, so the catch block can tell a nil
			// receiver apart from one of the wrong type.
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			uint id = _skinchild_.ID;
			LuaDLL.lua_pushnumber(L, id);
			return 1;
		}
		catch (Exception e)
		{
			// When slot 1 held nil, obj stays null and the property read throws, which is reported
			// as indexing a nil value. A non-null object of the wrong type fails the cast instead
			// and reports that exception's own message.
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same read-and-push order as get_ID, but the string value is pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			string name = _skinchild_.Name;
			LuaDLL.lua_pushstring(L, name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NeedID(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			uint needID = _skinchild_.NeedID;
			LuaDLL.lua_pushnumber(L, needID);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index NeedID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NeedNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			uint needNum = _skinchild_.NeedNum;
			LuaDLL.lua_pushnumber(L, needNum);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index NeedNum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Hot(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			string hot = _skinchild_.Hot;
			LuaDLL.lua_pushstring(L, hot);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Hot on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Only(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			string only = _skinchild_.Only;
			LuaDLL.lua_pushstring(L, only);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Only on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setters return 0 because they push nothing back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ID(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The double is then
			// cast to uint, which drops any fraction, so assigning 7.9 stores 7.
			uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
			_skinchild_.ID = id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String setters differ from the numeric ones only in reading slot 2 through
	/// ToLua.CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Name(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			// The value in slot 2 is checked before the assignment, so a bad argument leaves Name
			// unchanged.
			string name = ToLua.CheckString(L, 2);
			_skinchild_.Name = name;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NeedID(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			uint needID = (uint)LuaDLL.luaL_checknumber(L, 2);
			_skinchild_.NeedID = needID;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index NeedID on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// NeedNum follows the same check-then-cast path as set_ID, so fractional Lua numbers are
	/// truncated here too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NeedNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			uint needNum = (uint)LuaDLL.luaL_checknumber(L, 2);
			_skinchild_.NeedNum = needNum;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index NeedNum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Hot(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			string hot = ToLua.CheckString(L, 2);
			_skinchild_.Hot = hot;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Hot on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Follows the same read-object, check-value, assign order as set_Name and set_Hot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Only(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinchild_ _skinchild_ = (_shop_client_._skinchild_)obj;
			string only = ToLua.CheckString(L, 2);
			_skinchild_.Only = only;
			return 0;
		}
		catch (Exception e)
		{
			// The message mirrors the getter's, so reading or writing Only on nil produces the
			// same Lua error text.
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Only on a nil value" : e.Message);
		}
	}
}
