/*
 * Binds two ChatData methods and __tostring to Lua. Both check the exact argument count, fetch the
 * receiver from stack slot 1 with a type check, and push nothing back.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.ChatData to Lua: open the chat screen, ask to chat with a player.
/// </summary>
public class SDK_Lib_ChatDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.ChatData), typeof(object), null);
		L.RegFunction("openChatDlg", openChatDlg);
		L.RegFunction("ReqChat", ReqChat);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int openChatDlg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.ChatData obj = (SDK.Lib.ChatData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ChatData));
			obj.openChatDlg();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReqChat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDK.Lib.ChatData obj = (SDK.Lib.ChatData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.ChatData));
			// The player id comes from Lua as a double and is truncated to uint, so 1001.9 is sent
			// as 1001.
			obj.ReqChat((uint)LuaDLL.luaL_checknumber(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
