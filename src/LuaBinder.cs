using System;
using LuaInterface;

/// <summary>
/// Registers the wraps with a Lua state, base classes before derived ones. A wrap that is not in the
/// build is skipped, so each joins as soon as its file is compiled.
/// </summary>
public static class LuaBinder
{
	static readonly string[] msWraps =
	{
		"SDK_Lib_ObjectItemBaseWrap", "SDK_Lib_ObjectItemWrap", "SDK_Lib_ShopDataItemWrap", "SDK_Lib_SkinPiFuItemWrap",
		"SDK_Lib_NetModuleDispHandleWrap", "Game_Login_LoginNetNotifyWrap",
		"SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap", "SDK_Lib_DelayPriorityHandleMgrBaseWrap",
		"SDK_Lib_DailyTaskDataWrap", "SDK_Lib_MailDataWrap", "SDK_Lib_GuideFSMWrap", "SDK_Lib_LoggerToolWrap", "SDK_Lib_PackDataWrap",
		"SDK_Lib_PlayerDataWrap", "SDK_Lib_ShareUtilWrap", "SDK_Lib_TeamDataWrap", "SDK_Lib_VersionSysWrap",
		"_shop_client___skinchild_Wrap", "_shop_client___skinshap_Wrap",
		"plane_DailyTaskDialogDataMsgWrap", "plane_GetRewardSuccessfulltMsgWrap", "plane_OneActiveRewardWrap",
		"plane_OneDailyTaskInfoWrap", "plane_OneDayRewardWrap", "plane_OnePurgatoryRankDataMsgWrap",
		"plane_OneRewardObjInfoWrap", "plane_OneRewardObjWrap",
	};

	public static void Bind(LuaState L)
	{
		foreach (string name in msWraps)
		{
			Type wrap = typeof(LuaBinder).Assembly.GetType(name);
			if (wrap != null)
			{
				wrap.GetMethod("Register").Invoke(null, new object[] { L });
			}
		}
	}
}
