/// <summary>
/// Exposes SDK.Lib.PackData to Lua scripts: Register builds a Lua class table whose entries point
/// at the static callbacks below. Each callback receives the raw Lua state pointer, checks the
/// argument count, reads slot 1 as the PackData receiver (the object before the colon in a Lua
/// method call), converts the remaining stack slots to C# types, and forwards them to the PackData
/// method of the same name. Its integer return value is the number of results it left on the Lua
/// stack. Every callback catches C# exceptions and hands them to toluaL_exception, so a failure
/// reaches the script as a Lua error rather than escaping into native code.
/// </summary>
public class SDK_Lib_PackDataWrap
{
	/// <summary>
	/// Must run against a LuaState before any script touches PackData; every RegFunction call has
	/// to sit between BeginClass and EndClass so it lands in this class's table rather than in
	/// whatever table is open next.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing typeof(object) as the base type gives the Lua class no parent wrapper, so only
		// the names registered below exist on it.
		L.BeginClass(typeof(SDK.Lib.PackData), typeof(object));
		L.RegFunction("init", new LuaInterface.LuaCSFunction(init));
		L.RegFunction("dispose", new LuaInterface.LuaCSFunction(dispose));
		L.RegFunction("addObjectById", new LuaInterface.LuaCSFunction(addObjectById));
		L.RegFunction("removeObjectByThisId", new LuaInterface.LuaCSFunction(removeObjectByThisId));
		L.RegFunction("removeObjectListByThisId", new LuaInterface.LuaCSFunction(removeObjectListByThisId));
		L.RegFunction("removeObjectByBaseId", new LuaInterface.LuaCSFunction(removeObjectByBaseId));
		L.RegFunction("addObjectListByItem", new LuaInterface.LuaCSFunction(addObjectListByItem));
		L.RegFunction("addObjectByItem", new LuaInterface.LuaCSFunction(addObjectByItem));
		L.RegFunction("removeObjectByItem", new LuaInterface.LuaCSFunction(removeObjectByItem));
		L.RegFunction("getObjectByThisId", new LuaInterface.LuaCSFunction(getObjectByThisId));
		L.RegFunction("updateOneObjectInfo", new LuaInterface.LuaCSFunction(updateOneObjectInfo));
		L.RegFunction("getPanelDataByIndex", new LuaInterface.LuaCSFunction(getPanelDataByIndex));
		L.RegFunction("requestBagObjects", new LuaInterface.LuaCSFunction(requestBagObjects));
		L.RegFunction("test", new LuaInterface.LuaCSFunction(test));
		L.RegFunction("reqUseObject", new LuaInterface.LuaCSFunction(reqUseObject));
		L.RegFunction("reqUseSkin", new LuaInterface.LuaCSFunction(reqUseSkin));
		L.RegFunction("reqUseBullet", new LuaInterface.LuaCSFunction(reqUseBullet));
		L.RegFunction("reqActiveSkin", new LuaInterface.LuaCSFunction(reqActiveSkin));
		L.RegFunction("getObjectNameByBaseId", new LuaInterface.LuaCSFunction(getObjectNameByBaseId));
		L.RegFunction("getObjectTypeByBaseId", new LuaInterface.LuaCSFunction(getObjectTypeByBaseId));
		L.RegFunction("getObjectImageByBaseId", new LuaInterface.LuaCSFunction(getObjectImageByBaseId));
		L.RegFunction("getObjectPriceByBaseId", new LuaInterface.LuaCSFunction(getObjectPriceByBaseId));
		L.RegFunction("getObjectMontyTypeByBaseId", new LuaInterface.LuaCSFunction(getObjectMontyTypeByBaseId));
		L.RegFunction("getObjectUsageDescByBaseId", new LuaInterface.LuaCSFunction(getObjectUsageDescByBaseId));
		L.RegFunction("getObjectAcquireDescByBaseId", new LuaInterface.LuaCSFunction(getObjectAcquireDescByBaseId));
		L.RegFunction("reqUseGiftbag", new LuaInterface.LuaCSFunction(reqUseGiftbag));
		// Scripts construct instances through this name, so PackData.New() in Lua reaches the
		// constructor wrapper below.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSDK_Lib_PackData));
		// Installs the __tostring metamethod, so tostring(obj) in Lua goes through
		// ToLua.op_ToString and yields a string for the C# object.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled platforms marshal this static method as a native
	/// Lua callback, which every function registered above needs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSDK_Lib_PackData(System.IntPtr L)
	{
		try
		{
			// The stack depth is the argument count, since nothing else has been pushed yet; only
			// a bare PackData.New() with count 0 creates an object, while PackData.New(5) has
			// count 1 and takes the error path.
			int argc = LuaInterface.LuaDLL.lua_gettop(L);

			if (argc == 0)
			{
				SDK.Lib.PackData obj = new SDK.Lib.PackData();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error; its integer result is returned only to satisfy
				// the callback signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SDK.Lib.PackData.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts any exception from the constructor or from pushing into a Lua error
			// carrying the exception's details.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int init(System.IntPtr L)
	{
		try
		{
			// Only the receiver is allowed; a call with any other argument count is rejected with
			// a Lua error before init runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless slot 1 holds a PackData, so the cast that
			// follows cannot see an unrelated type.
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Nothing is pushed afterwards, so the 0 returned tells Lua the call produces no
			// results.
			obj.init();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Same shape as init: receiver only, no results pushed.
			obj.dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int addObjectById(System.IntPtr L)
	{
		try
		{
			// Three slots are expected, in order: the receiver, a uint id, then a 64-bit id.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// luaL_checknumber yields a double, and the cast to uint drops any fraction, so a
			// script passing 3.7 reaches PackData as 3.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The 64-bit id goes through tolua's uint64 reader rather than luaL_checknumber,
			// because a double cannot hold every integer above 2^53 exactly.
			System.UInt64 arg1 = LuaInterface.LuaDLL.tolua_checkuint64(L, 3);
			SDK.Lib.ObjectItem o = obj.addObjectById(arg0,arg1);
			// The ObjectItem that PackData returns is pushed as the single result, matching the 1
			// returned below.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int removeObjectByThisId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// The key is read as a 64-bit unsigned value, the same way addObjectById reads its
			// second id.
			System.UInt64 arg0 = LuaInterface.LuaDLL.tolua_checkuint64(L, 2);
			obj.removeObjectByThisId(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int removeObjectListByThisId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Slot 2 must already be a C# List<UInt64> object handed to Lua; CheckObject validates
			// its type before the cast.
			System.Collections.Generic.List<System.UInt64> arg0 = (System.Collections.Generic.List<System.UInt64>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.UInt64>));
			obj.removeObjectListByThisId(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int removeObjectByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// The base id is a Lua number cast to uint, so any fractional part is dropped before
			// the removal.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.removeObjectByBaseId(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int addObjectListByItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Slot 2 has to hold a C# List of plane.ObjectMsg, which CheckObject validates before
			// the cast.
			System.Collections.Generic.List<plane.ObjectMsg> arg0 = (System.Collections.Generic.List<plane.ObjectMsg>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<plane.ObjectMsg>));
			obj.addObjectListByItem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int addObjectByItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// A single plane.ObjectMsg is taken from slot 2; the list overload above is registered
			// under a different Lua name, so the two never collide.
			plane.ObjectMsg arg0 = (plane.ObjectMsg)LuaInterface.ToLua.CheckObject(L, 2, typeof(plane.ObjectMsg));
			obj.addObjectByItem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int removeObjectByItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Removal is driven by a whole message object rather than by an id, so the script must
			// pass a plane.ObjectMsg.
			plane.ObjectMsg arg0 = (plane.ObjectMsg)LuaInterface.ToLua.CheckObject(L, 2, typeof(plane.ObjectMsg));
			obj.removeObjectByItem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectByThisId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// The lookup key is read with the 64-bit reader, the same width addObjectById accepts
			// as its second argument.
			System.UInt64 arg0 = LuaInterface.LuaDLL.tolua_checkuint64(L, 2);
			SDK.Lib.ObjectItem o = obj.getObjectByThisId(arg0);
			// Whatever the lookup returns is pushed as the one result.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int updateOneObjectInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Slot 2 must hold a plane.UpdateObjectMsg; no results are pushed after the update.
			plane.UpdateObjectMsg arg0 = (plane.UpdateObjectMsg)LuaInterface.ToLua.CheckObject(L, 2, typeof(plane.UpdateObjectMsg));
			obj.updateOneObjectInfo(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getPanelDataByIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// The index arrives as a Lua number and is truncated to int, so 2.9 becomes 2 before
			// PackData sees it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SDK.Lib.ObjectPanel o = obj.getPanelDataByIndex(arg0);
			// The ObjectPanel for that index is returned to Lua as one value.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int requestBagObjects(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Takes no data beyond the receiver and leaves nothing on the stack.
			obj.requestBagObjects();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int test(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// Forwarded with only the receiver, like requestBagObjects.
			obj.test();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int reqUseObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// CheckString raises a Lua error if slot 2 cannot be read as a string, so reqUseObject
			// always receives its text argument.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.reqUseObject(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int reqUseSkin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			// The skin id is truncated to uint the same way as the other number arguments;
			// reqUseBullet and reqActiveSkin below read their ids identically.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.reqUseSkin(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int reqUseBullet(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.reqUseBullet(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int reqActiveSkin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.reqActiveSkin(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectNameByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Each of the ByBaseId getters takes one uint id and pushes exactly one value; this
			// one and the image and description getters push strings.
			string o = obj.getObjectNameByBaseId(arg0);
			// The C# string is handed to lua_pushstring, which becomes the single result.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectTypeByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The type code comes back as a uint.
			uint o = obj.getObjectTypeByBaseId(arg0);
			// lua_pushnumber stores the uint as a Lua number; every uint value fits exactly in a
			// double, so nothing is lost.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectImageByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.getObjectImageByBaseId(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectPriceByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The price is pushed through lua_pushnumber just like the type code.
			uint o = obj.getObjectPriceByBaseId(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectMontyTypeByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This value is also a uint pushed as a Lua number; the Lua-visible name matches the
			// PackData method name as spelled.
			uint o = obj.getObjectMontyTypeByBaseId(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectUsageDescByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The usage description is returned to Lua as a string result.
			string o = obj.getObjectUsageDescByBaseId(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getObjectAcquireDescByBaseId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The acquire description follows the same string path as the usage description above
			// it.
			string o = obj.getObjectAcquireDescByBaseId(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int reqUseGiftbag(System.IntPtr L)
	{
		try
		{
			// Three slots in fixed order: the receiver, a string in slot 2, and a number in slot
			// 3; swapping the last two fails the string check.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SDK.Lib.PackData obj = (SDK.Lib.PackData)LuaInterface.ToLua.CheckObject(L, 1, typeof(SDK.Lib.PackData));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The count or id in slot 3 is truncated to uint before both values are forwarded
			// together.
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.reqUseGiftbag(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
