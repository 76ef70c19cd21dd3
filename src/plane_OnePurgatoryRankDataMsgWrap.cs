/*
 * Exposes plane.OnePurgatoryRankDataMsg to Lua through ToLua. Register binds a zero-argument
 * constructor, a string conversion and seven read-write fields, each backed by the getter and
 * setter callbacks below. Every callback receives the Lua state and reads the target object from
 * stack slot 1. Setters also read the new value from slot 2. Each callback then returns how many
 * values it left on the stack. The acc field travels as a Lua string, and the six uint fields
 * travel as Lua numbers. Each callback catches exceptions and raises them in Lua as errors, with a
 * nil-specific message when slot 1 held no object.
 */
using System;
using LuaInterface;
using UnityEngine;


public class plane_OnePurgatoryRankDataMsgWrap
{
	/// <summary>
	/// Must run while the Lua bindings are being built. Everything registered between BeginClass
	/// and EndClass is attached to this class, with object given as the base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(plane.OnePurgatoryRankDataMsg), typeof(object), null);
		L.RegFunction("New", new LuaCSFunction(_Createplane_OnePurgatoryRankDataMsg));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so Lua reads and writes such as msg.score = 5
		// route to get_score and set_score.
		L.RegVar("acc", new LuaCSFunction(get_acc), new LuaCSFunction(set_acc));
		L.RegVar("score", new LuaCSFunction(get_score), new LuaCSFunction(set_score));
		L.RegVar("sugar", new LuaCSFunction(get_sugar), new LuaCSFunction(set_sugar));
		L.RegVar("imageid", new LuaCSFunction(get_imageid), new LuaCSFunction(set_imageid));
		L.RegVar("sex", new LuaCSFunction(get_sex), new LuaCSFunction(set_sex));
		L.RegVar("level", new LuaCSFunction(get_level), new LuaCSFunction(set_level));
		L.RegVar("uid", new LuaCSFunction(get_uid), new LuaCSFunction(set_uid));
		L.EndClass();
	}

	/// <summary>
	/// Backs Lua's New. The attribute lets native Lua call this static method as a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createplane_OnePurgatoryRankDataMsg(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only an empty argument list is accepted: New() pushes a fresh instance and returns 1
			// result, while New(x) raises a Lua error instead.
			if (num == 0)
			{
				plane.OnePurgatoryRankDataMsg obj = new plane.OnePurgatoryRankDataMsg();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: plane.OnePurgatoryRankDataMsg.New");
		}
		catch (Exception e)
		{
			// Turns any C# exception thrown during construction into a Lua error, with no custom
			// message.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for acc: the string is pushed as a Lua string, and 1 tells Lua that one value was
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_acc(IntPtr L)
	{
		// Declared outside the try so the catch can tell whether slot 1 produced an object.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 is nil, the cast yields null and reading the field throws, which the catch
			// reports as an index on a nil value. An object of another type fails the cast, and
			// its exception message is used instead.
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			string acc = obj2.acc;
			LuaDLL.lua_pushstring(L, acc);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index acc on a nil value");
		}
	}

	/// <summary>
	/// Every getter below follows the same pattern as get_acc, except that the uint value is pushed
	/// as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_score(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint score = obj2.score;
			LuaDLL.lua_pushnumber(L, score);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index score on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sugar(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint sugar = obj2.sugar;
			LuaDLL.lua_pushnumber(L, sugar);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index sugar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_imageid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint imageid = obj2.imageid;
			LuaDLL.lua_pushnumber(L, imageid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index imageid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint sex = obj2.sex;
			LuaDLL.lua_pushnumber(L, sex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index sex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_level(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint level = obj2.level;
			LuaDLL.lua_pushnumber(L, level);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint uid = obj2.uid;
			LuaDLL.lua_pushnumber(L, uid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index uid on a nil value");
		}
	}

	/// <summary>
	/// Setters take the object from slot 1 and the new value from slot 2, write the field, and
	/// return 0 because nothing is left for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_acc(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			// CheckString validates slot 2 before the field is written, so a rejected value leaves
			// acc unchanged.
			string acc = ToLua.CheckString(L, 2);
			obj2.acc = acc;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index acc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_score(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			// luaL_checknumber rejects non-numbers with a Lua error. The double is then cast to
			// uint, which drops any fraction, so 12.9 stores 12.
			uint score = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.score = score;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index score on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sugar(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint sugar = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.sugar = sugar;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index sugar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_imageid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint imageid = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.imageid = imageid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index imageid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint sex = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.sex = sex;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index sex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_level(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			uint level = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.level = level;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			plane.OnePurgatoryRankDataMsg obj2 = (plane.OnePurgatoryRankDataMsg)obj;
			// Same conversion as set_score: 42.0 from Lua stores 42 in uid.
			uint uid = ((uint)LuaDLL.luaL_checknumber(L, 2));
			obj2.uid = uid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index uid on a nil value");
		}
	}
}
