/*
 * Exposes C# types to Lua: Bind calls each wrap's static Register on the given LuaState, one after
 * another, and adds nothing else.
 */
using LuaInterface;

/// <summary>
/// Registers the wraps with a Lua state, base classes before derived ones.
/// </summary>
public static class LuaBinder
{
	/// <summary>
	/// Every wrap is registered into the same state, in exactly the order listed.
	/// </summary>
	public static void Bind(LuaState L)
	{
		// Order matters when adding a wrap: it goes below the wrap of its base class, the way
		// ObjectItemBase stands here ahead of ObjectItem.
		SDK_Lib_ObjectItemBaseWrap.Register(L);
		SDK_Lib_ObjectItemWrap.Register(L);
		SDK_Lib_ShopDataItemWrap.Register(L);
		SDK_Lib_SkinItemWrap.Register(L);
		SDK_Lib_SkinPiFuItemWrap.Register(L);
		SDK_Lib_SkinBulletItemWrap.Register(L);
		SDK_Lib_NetModuleDispHandleWrap.Register(L);
		Game_Login_LoginNetNotifyWrap.Register(L);
		SDK_Lib_DelayNoOrPriorityHandleMgrBaseWrap.Register(L);
		SDK_Lib_DelayPriorityHandleMgrBaseWrap.Register(L);
		SDK_Lib_DailyTaskDataWrap.Register(L);
		SDK_Lib_MailDataWrap.Register(L);
		SDK_Lib_SocialDataWrap.Register(L);
		SDK_Lib_SignDataWrap.Register(L);
		SDK_Lib_ShopDataWrap.Register(L);
		SDK_Lib_ChatDataWrap.Register(L);
		SDK_Lib_RankInfoWrap.Register(L);
		plane_OneFriendDataMsgWrap.Register(L);
		plane_OneTeamMemberMsgWrap.Register(L);
		plane_UpdateObjectMsgWrap.Register(L);
		plane_OneGiftbagObjInfoWrap.Register(L);
		SDK_Lib_GuideFSMWrap.Register(L);
		SDK_Lib_CtxWrap.Register(L);
		SDK_Lib_BeginnerGuideSysWrap.Register(L);
		SDK_Lib_ShareDataWrap.Register(L);
		rpc_LoginResponseWrap.Register(L);
		SDK_Lib_PathInfoWrap.Register(L);
		SDK_Lib_HeroDataWrap.Register(L);
		AudioStudio_AudioSettingWrap.Register(L);
		SDK_Lib_LoggerToolWrap.Register(L);
		SDK_Lib_PackDataWrap.Register(L);
		SDK_Lib_PlayerDataWrap.Register(L);
		SDK_Lib_ShareUtilWrap.Register(L);
		SDK_Lib_TeamDataWrap.Register(L);
		SDK_Lib_VersionSysWrap.Register(L);
		_shop_client___skinchild_Wrap.Register(L);
		_shop_client___skinshap_Wrap.Register(L);
		plane_DailyTaskDialogDataMsgWrap.Register(L);
		plane_GetRewardSuccessfulltMsgWrap.Register(L);
		plane_OneActiveRewardWrap.Register(L);
		plane_OneDailyTaskInfoWrap.Register(L);
		plane_OneDayRewardWrap.Register(L);
		plane_OneLoginRewardObjWrap.Register(L);
		plane_OnePurgatoryRankDataMsgWrap.Register(L);
		plane_OneRewardObjInfoWrap.Register(L);
		plane_OneRewardObjWrap.Register(L);
	}
}
