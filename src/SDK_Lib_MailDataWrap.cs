/*
 * Binds three MailData methods and __tostring to Lua. Each wrapper stores its return value in
 * result so that one return statement covers both paths. That value is 0 when the call succeeds,
 * since nothing is pushed, or the value from toluaL_exception when any step throws.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes SDK.Lib.MailData to Lua so a script can open the mail window.
/// </summary>
public class SDK_Lib_MailDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.MailData), typeof(System.Object), null);
		L.RegFunction("openMailDlg", new LuaCSFunction(SDK_Lib_MailDataWrap.openMailDlg));
		L.RegFunction("AllDel", new LuaCSFunction(SDK_Lib_MailDataWrap.AllDel));
		L.RegFunction("SendCode", new LuaCSFunction(SDK_Lib_MailDataWrap.SendCode));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int openMailDlg(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.MailData mailData = (SDK.Lib.MailData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.MailData));
			mailData.openMailDlg();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AllDel(IntPtr L)
	{
		int result;
		try
		{
			// Like openMailDlg, AllDel accepts only the receiver, so passing any extra argument
			// fails the count check before AllDel runs.
			ToLua.CheckArgsCount(L, 1);
			SDK.Lib.MailData mailData = (SDK.Lib.MailData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.MailData));
			mailData.AllDel();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SendCode(IntPtr L)
	{
		int result;
		try
		{
			// SendCode needs three slots: the MailData receiver, a numeric uid truncated to uint,
			// and the text string. Any other count raises a Lua error before the mail data is
			// touched.
			ToLua.CheckArgsCount(L, 3);
			SDK.Lib.MailData mailData = (SDK.Lib.MailData)ToLua.CheckObject(L, 1, typeof(SDK.Lib.MailData));
			uint uid = (uint)LuaDLL.luaL_checknumber(L, 2);
			string text = ToLua.CheckString(L, 3);
			mailData.SendCode(uid, text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
