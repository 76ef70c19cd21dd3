/// <summary>
/// Exposes SDK.Lib.ObjectItem to Lua scripts through the tolua runtime. Register must run against a
/// LuaState before any script uses the class. It declares the class as derived from
/// SDK.Lib.ObjectItemBase and binds each Lua-visible name to a static callback here. Every callback
/// follows the same path: check the argument count on the Lua stack, fetch the ObjectItem at index
/// 1, convert any further arguments, call the matching C# method, push the result and return how
/// many values were pushed. Exceptions are caught inside each callback and turned into Lua errors,
/// so none escapes into the native Lua code that made the call.
/// </summary>
public class SDK_Lib_ObjectItemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing ObjectItemBase as the base type lets Lua lookups that miss on this class fall
		// through to the base class registration, so only members declared on ObjectItem are bound
		// here. Every RegFunction call must sit between this call and EndClass, which closes the
		// class table.
		L.BeginClass(typeof(SDK.Lib.ObjectItem), typeof(SDK.Lib.ObjectItemBase));
		L.RegFunction("getBaseItem", new LuaInterface.LuaCSFunction(getBaseItem));
		L.RegFunction("setBaseItem", new LuaInterface.LuaCSFunction(setBaseItem));
		L.RegFunction("getSvrItem", new LuaInterface.LuaCSFunction(getSvrItem));
		L.RegFunction("setSvrItem", new LuaInterface.LuaCSFunction(setSvrItem));
		L.RegFunction("getBaseId", new LuaInterface.LuaCSFunction(getBaseId));
		L.RegFunction("getThisId", new LuaInterface.LuaCSFunction(getThisId));
		L.RegFunction("getStrThisId", new LuaInterface.LuaCSFunction(getStrThisId));
		L.RegFunction("isThisIdEqual", new LuaInterface.LuaCSFunction(isThisIdEqual));
		L.RegFunction("getNum", new LuaInterface.LuaCSFunction(getNum));
		L.RegFunction("setNum", new LuaInterface.LuaCSFunction(setNum));
		L.RegFunction("setBind", new LuaInterface.LuaCSFunction(setBind));
		L.RegFunction("setUpgrade", new LuaInterface.LuaCSFunction(setUpgrade));
		L.RegFunction("getName", new LuaInterface.LuaCSFunction(getName));
		L.RegFunction("getPrice", new LuaInterface.LuaCSFunction(getPrice));
		L.RegFunction("getMoney", new LuaInterface.LuaCSFunction(getMoney));
		L.RegFunction("getTicket", new LuaInterface.LuaCSFunction(getTicket));
		L.RegFunction("getPlastic", new LuaInterface.LuaCSFunction(getPlastic));
		L.RegFunction("getMoneyType", new LuaInterface.LuaCSFunction(getMoneyType));
		L.RegFunction("getType", new LuaInterface.LuaCSFunction(getType));
		L.RegFunction("getSubType", new LuaInterface.LuaCSFunction(getSubType));
		L.RegFunction("getPanelType", new LuaInterface.LuaCSFunction(getPanelType));
		L.RegFunction("getObjectTypeByPanelType", new LuaInterface.LuaCSFunction(getObjectTypeByPanelType));
		L.RegFunction("getPanelTypeZeroIndex", new LuaInterface.LuaCSFunction(getPanelTypeZeroIndex));
		L.RegFunction("getImage", new LuaInterface.LuaCSFunction(getImage));
		L.RegFunction("getUsageDesc", new LuaInterface.LuaCSFunction(getUsageDesc));
		L.RegFunction("getAcquireDesc", new LuaInterface.LuaCSFunction(getAcquireDesc));
		// New is the Lua-side constructor, called as ObjectItem.New() with no arguments.
		// __tostring lets Lua's tostring() show the object through ToLua.op_ToString.
		L.RegFunction("New", _CreateSDK_Lib_ObjectItem);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-to-managed callback, which AOT platforms such as
	/// IL2CPP need before a static C# method can be handed to the Lua C library as a function
	/// pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSDK_Lib_ObjectItem(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the Lua stack, which for a plain function
			// call equals the number of arguments passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the zero-argument form is supported. New(x), with any argument at all, reaches
			// the else branch and raises a Lua error instead of building an object.
			if (count == 0)
			{
				SDK.Lib.ObjectItem obj = new SDK.Lib.ObjectItem();
				// PushObject wraps the managed instance as userdata carrying the ObjectItem
				// metatable, so Lua can call the registered methods on it. Returning 1 tells Lua
				// that one result is on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.ObjectItem.New");
			}
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns the C# exception into a Lua error carrying its message, which
			// keeps the exception from unwinding through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getBaseItem(System.IntPtr L)
	{
		try
		{
			// A method call written as item:getBaseItem() passes the item itself as argument 1, so
			// an expected count of 1 means no extra arguments. Any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if index 1 is not an ObjectItem. This happens, for
			// example, when the method is called with a dot instead of a colon, so the receiver is
			// missing.
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			_object_client_._object_ o = obj.getBaseItem();
			// The returned object is pushed as userdata. Lua then reaches it through whatever
			// bindings _object_client_._object_ has registered.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setBaseItem(System.IntPtr L)
	{
		try
		{
			// Two stack slots are expected: the item at index 1 and the new value at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			_object_client_._object_ arg0 = (_object_client_._object_)LuaInterface.ToLua.CheckObject(L, 2, typeof(_object_client_._object_));
			obj.setBaseItem(arg0);
			// Setters push nothing, so they return 0 and the Lua call yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getSvrItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// The server-side item is handed to Lua as plane.ObjectMsg userdata, in the same way
			// getBaseItem hands over its object.
			plane.ObjectMsg o = obj.getSvrItem();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setSvrItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// CheckObject validates argument 2 against plane.ObjectMsg, so passing a number or a
			// string raises a Lua error before setSvrItem runs.
			plane.ObjectMsg arg0 = (plane.ObjectMsg)LuaInterface.ToLua.CheckObject(L, 2, typeof(plane.ObjectMsg));
			obj.setSvrItem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getBaseId();
			// The uint is pushed as a Lua number, which is a double and holds every 32-bit value
			// exactly. The same holds for the other uint getters below.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getThisId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			System.UInt64 o = obj.getThisId();
			// A double loses precision above 2^53; for example, 2^53 + 1 would round to 2^53. For
			// that reason the 64-bit value is pushed with tolua_pushuint64 as a uint64 value
			// rather than as a plain number.
			LuaInterface.LuaDLL.tolua_pushuint64(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getStrThisId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			string o = obj.getStrThisId();
			// lua_pushstring gives Lua its own copy as an ordinary Lua string. The other string
			// getters in this class push their results the same way.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isThisIdEqual(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// tolua_checkuint64 reads argument 2 as an unsigned 64-bit value and raises a Lua
			// error if it cannot be converted. A value returned by getThisId can therefore be
			// passed straight back here without losing precision.
			System.UInt64 arg0 = LuaInterface.LuaDLL.tolua_checkuint64(L, 2);
			bool o = obj.isThisIdEqual(arg0);
			// The result reaches Lua as a boolean, which can be used directly in an if test.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getNum();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// luaL_checknumber raises a Lua error when argument 2 is not a number. The double is
			// then cast to uint, which drops any fraction: setNum(3.7) stores 3.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.setNum(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setBind(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// The argument is converted exactly as in setNum, so a fractional value passed from
			// Lua is truncated before setBind sees it.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.setBind(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setUpgrade(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// The argument is converted exactly as in setNum, so a fractional value passed from
			// Lua is truncated before setUpgrade sees it.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.setUpgrade(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			string o = obj.getName();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getPrice(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getPrice();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getMoney(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getMoney();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getTicket(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getTicket();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getPlastic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getPlastic();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getMoneyType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getMoneyType();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// This is ObjectItem.getType, which returns a uint. It is distinct from
			// System.Object.GetType because C# names are case-sensitive, and Lua reaches it under
			// the name getType.
			uint o = obj.getType();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getSubType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getSubType();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getPanelType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// getPanelType, getObjectTypeByPanelType and getPanelTypeZeroIndex each forward to
			// their own C# method. This wrapper only passes values through, so any mapping between
			// panel types, object types and indices lives in ObjectItem.
			uint o = obj.getPanelType();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectTypeByPanelType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			uint o = obj.getObjectTypeByPanelType();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getPanelTypeZeroIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// No conversion is applied here. Whatever base ObjectItem uses for the index is what
			// Lua receives as a number.
			uint o = obj.getPanelTypeZeroIndex();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getImage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			// The image value, like the usage and acquire descriptions below, crosses to Lua as a
			// string with no checking or transformation in this wrapper.
			string o = obj.getImage();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getUsageDesc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			string o = obj.getUsageDesc();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getAcquireDesc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ObjectItem obj = (SDK.Lib.ObjectItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.ObjectItem));
			string o = obj.getAcquireDesc();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// As in every callback here, the catch returns whatever toluaL_exception returns,
			// which hands control to Lua's error handling instead of returning a result count.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
