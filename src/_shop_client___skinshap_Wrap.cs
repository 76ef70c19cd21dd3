/*
 * Makes _shop_client_._skinshap_ usable from Lua by registering a class with a New constructor, a
 * __tostring hook and six read-write properties. Register wires each Lua name to a static
 * callback. The constructor and every accessor run on the raw Lua stack. The object comes from
 * slot 1 and, for assignments, the value from slot 2. A callback's return value is the number of
 * results left for Lua. Exceptions are caught and converted to Lua errors, so script failures
 * surface as Lua errors and not as crashes in the host.
 */
using System;
using LuaInterface;

public class _shop_client___skinshap_Wrap
{
	public _shop_client___skinshap_Wrap()
	{
	}

	/// <summary>
	/// Every registration call has to sit between BeginClass and EndClass, which open and close
	/// this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(_shop_client_._skinshap_), typeof(object), null);
		L.RegFunction("New", _Create_shop_client___skinshap_);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing both a getter and a setter makes ID assignable from Lua as well as readable. The
		// other five properties are registered the same way.
		L.RegVar("ID", get_ID, set_ID);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("NeedID", get_NeedID, set_NeedID);
		L.RegVar("NeedNum", get_NeedNum, set_NeedNum);
		L.RegVar("Hot", get_Hot, set_Hot);
		L.RegVar("Only", get_Only, set_Only);
		L.EndClass();
	}

	/// <summary>
	/// Creates an object only for a call with no arguments. New() returns one value, while New(x)
	/// finds a stack top of 1 and hits the luaL_throw branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Create_shop_client___skinshap_(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				_shop_client_._skinshap_ _skinshap_ = new _shop_client_._skinshap_();
				ToLua.PushObject(L, _skinshap_);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: _shop_client_._skinshap_.New");
		}
		catch (Exception e)
		{
			// A null message leaves the report to the caught exception, since no property name
			// applies during construction.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Pushes the uint ID as a Lua number; any uint converts to double without loss.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ID(IntPtr L)
	{
		object obj = null;
		try
		{
			// obj is set before the cast, so the catch block can tell a nil receiver apart from an
			// object of the wrong type.
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			uint id = _skinshap_.ID;
			LuaDLL.lua_pushnumber(L, id);
			return 1;
		}
		catch (Exception e)
		{
			// A nil receiver makes the property read throw while obj is null, giving the nil-index
			// message. A wrong-typed object fails the cast with obj already set, so the
			// exception's own message is used.
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// String properties Name, Hot and Only are pushed with lua_pushstring; the numeric ones use
	/// lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			string name = _skinshap_.Name;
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
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			uint needID = _skinshap_.NeedID;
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
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			uint needNum = _skinshap_.NeedNum;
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
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			string hot = _skinshap_.Hot;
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
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			string only = _skinshap_.Only;
			LuaDLL.lua_pushstring(L, only);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Only on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns 0 because an assignment gives Lua no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ID(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			// A non-number in slot 2 makes luaL_checknumber raise a Lua error before anything is
			// stored. Otherwise the cast to uint truncates, so 12.5 stores 12.
			uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
			_skinshap_.ID = id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Name(IntPtr L)
	{
		object obj = null;
		try
		{
			// The receiver is fetched before the value is checked, so a nil receiver with a bad
			// value is still reported as a nil index.
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			// CheckString validates slot 2 before the field is assigned, so a rejected argument
			// leaves Name as it was.
			string name = ToLua.CheckString(L, 2);
			_skinshap_.Name = name;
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
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			uint needID = (uint)LuaDLL.luaL_checknumber(L, 2);
			_skinshap_.NeedID = needID;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index NeedID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NeedNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			// Same check-then-truncate conversion as set_ID.
			uint needNum = (uint)LuaDLL.luaL_checknumber(L, 2);
			_skinshap_.NeedNum = needNum;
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
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			string hot = ToLua.CheckString(L, 2);
			_skinshap_.Hot = hot;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Hot on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Only(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			_shop_client_._skinshap_ _skinshap_ = (_shop_client_._skinshap_)obj;
			// The last setter keeps the same order as the others: object first, value second, then
			// assignment.
			string only = ToLua.CheckString(L, 2);
			_skinshap_.Only = only;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Only on a nil value" : e.Message);
		}
	}
}
