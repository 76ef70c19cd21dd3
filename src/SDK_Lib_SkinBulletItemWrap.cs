using System;
using LuaInterface;

/// <summary>
/// Registers SDK.Lib.SkinBulletItem (a bullet skin) under SkinItem, whose getters it answers.
/// </summary>
public class SDK_Lib_SkinBulletItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDK.Lib.SkinBulletItem), typeof(SDK.Lib.SkinItem), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
