/*
 * Registers a Lua class for AudioStudio.AudioSetting with one callback per static method. Each
 * callback checks the Lua stack's argument count and types, converts the arguments, calls the
 * matching static method and returns 0 results to Lua. Any exception is caught and raised in Lua
 * through toluaL_exception instead of unwinding into native code. Register must run on the
 * LuaState before Lua code calls any of these functions.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the settings menu's AudioStudio.AudioSetting entry points to Lua.
/// </summary>
public class AudioStudio_AudioSettingWrap
{
	public static void Register(LuaState L)
	{
		// The base type is System.Object. Functions count as members only when registered between
		// BeginClass and EndClass, so that pairing must be kept.
		L.BeginClass(typeof(AudioStudio.AudioSetting), typeof(System.Object), null);
		L.RegFunction("SoundCtrl", new LuaCSFunction(SoundCtrl));
		L.RegFunction("VoiceCtrl", new LuaCSFunction(VoiceCtrl));
		L.RegFunction("MusicCtrl", new LuaCSFunction(MusicCtrl));
		L.RegFunction("SetSoundVolume", new LuaCSFunction(SetSoundVolume));
		L.RegFunction("SetVoiceVolume", new LuaCSFunction(SetVoiceVolume));
		L.RegFunction("SetMusicVolume", new LuaCSFunction(SetMusicVolume));
		L.RegFunction("SetState", new LuaCSFunction(SetState));
		L.RegFunction("SetRTPCValue", new LuaCSFunction(SetRTPCValue));
		// Lets Lua convert the object to a string through ToLua's default conversion.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a callback invoked from native Lua code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SoundCtrl(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted. Its type is checked as boolean before the call.
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			AudioStudio.AudioSetting.SoundCtrl(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int VoiceCtrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			AudioStudio.AudioSetting.VoiceCtrl(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int MusicCtrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			AudioStudio.AudioSetting.MusicCtrl(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSoundVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Lua numbers arrive as double and are narrowed to float here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			AudioStudio.AudioSetting.SetSoundVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetVoiceVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			AudioStudio.AudioSetting.SetVoiceVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetMusicVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			AudioStudio.AudioSetting.SetMusicVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetState(IntPtr L)
	{
		try
		{
			// Two strings, the state group first and the state second.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			AudioStudio.AudioSetting.SetState(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetRTPCValue(IntPtr L)
	{
		try
		{
			// The overload is chosen by argument count. For example, SetRTPCValue("X", 0.5) has 2
			// and sets the value without an object, while a third argument must be a GameObject
			// and is passed along. Any other count throws.
			int count = LuaDLL.lua_gettop(L);
			if (count != 2 && count != 3)
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AudioStudio.AudioSetting.SetRTPCValue");
			}
			string arg0 = ToLua.CheckString(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			if (count == 3)
			{
				AudioStudio.AudioSetting.SetRTPCValue(arg0, arg1, (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject)));
			}
			else
			{
				AudioStudio.AudioSetting.SetRTPCValue(arg0, arg1);
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
