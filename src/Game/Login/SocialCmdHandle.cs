/*
 * Connects the client to the server's social service and hands its results to the Lua layer.
 * init_GB creates two proxies and stores them in the shared Ctx tables at the eGbItem.Social slot:
 * a pull proxy for request/response methods and a push proxy for messages the server sends on its
 * own. It registers a callback for each method name. Each callback casts the incoming protobuf
 * message to the type it expects and does nothing while the shared isStopNetHandle flag is set.
 * Otherwise it forwards selected fields to a named Lua entry through receiveToLua_KBE, sending a
 * nonzero return code to the common notifySomeMessage entry instead. Push callbacks also call back
 * on the push proxy under the same method name with an empty message.
 */
using System;
using SDK.Lib;
using UnityEngine;
using ProtoBuf;
using GameBox.Service;
using plane;

namespace Game.Login
{
    public class SocialCmdHandle
    {
        /// <summary>
        /// A single empty message is built in the constructor and reused as the payload of every
        /// push-side reply, so those replies allocate nothing new.
        /// </summary>
        private rpc.EmptyMsg emptyMsg = null;
        public SocialCmdHandle()
        {
            emptyMsg = new rpc.EmptyMsg();
        }

        /// <summary>
        /// init and dispose do nothing; all proxy creation and callback registration happens in
        /// init_GB.
        /// </summary>
        public void init()
        {
         
        }

        public void dispose()
        {
        }

        /// <summary>
        /// Overwrites whatever proxies were stored at the Social slot of both Ctx tables and then
        /// registers handlers on the new ones. Every handler below reaches the push proxy through
        /// the same Ctx slot rather than through a field of this class.
        /// </summary>
        public void init_GB() {
            // The first argument is the remote service name and the generic type is the service
            // interface, created with the PULL service type; the registrations that follow bind
            // method names on this proxy to response handlers.
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IReqSocialInfo>("plane.ReqSocialInfo", GameBox.Service.GiantLightServer.ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ReqMainPageInfo", OnMainPageInfoMsg);
            // Several methods (ChangeHeaderImg, ChangePersonalInfo, ChangeSign, Follow, UnFollow,
            // FinishGuide) are registered with a null callback, so this class does no local
            // handling of their responses.
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ChangeHeaderImg", null);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ChangePersonalInfo", null);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ChangeAccount", OnSocialOpResultMsg);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ChangeSign", null);

            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ViewFollowingList", OnOnePageFollowingDataMsg);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ViewFollowedList", OnOnePageFollowedDataMsg);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("Follow", null);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("UnFollow", null);

            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ViewGamePageInfo", OnGamePageInfoMsg);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ViewSkinPageInfo", OnSkinPageInfoMsg);

            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("FindFriend", OnFindFriend);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("FindFriendInFollowing", OnFindFriendInFollowing);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("FindFriendInFollowed", OnFindFriendInFollowed);

            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("GetShareData", OnShareDataMsg);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("CheckAlreadyFollowed", OnNotifyFocusState);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("GetPurgatoryRank", OnGetPurgatoryRank);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("GetSeasonReward", OnGetSeasonReward);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("GetLevelRank", OnGetLevelRank);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("FinishGuide", null);

            // The push proxy uses the PUSH service type; each handler registered on it ends by
            // calling back on this same proxy.
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IPushSocialInfo>("plane.PushSocialInfo", GameBox.Service.GiantLightServer.ServiceType.PUSH);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("FollowSuccess", OnFollowSuccess);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("UnfollowSuccess", OnUnfollowSuccess);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("NotifyShortLink", OnNotifyShortLink);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("NotifyPurgatoryUnlock",OnNotifyPurgatoryUnlock);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("NotifyTeamUnlock",OnNotifyTeamUnlock);
        }


        /// <summary>
        /// Passes the profile fields to Lua as one positional array, so the Lua handler depends on
        /// exactly this order, from account first through state last.
        /// </summary>
        private void OnMainPageInfoMsg(string methodName, IExtensible obj)
        {
            MainPageInfoMsg mainPageInfoMsg = obj as MainPageInfoMsg;
            // Every handler checks this shared flag first; while it is set the message is dropped
            // with no Lua call and, for push handlers, no reply.
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnMainPageInfoMsg", new object[] { mainPageInfoMsg.account,
                                                                                                                        mainPageInfoMsg.sex,
                                                                                                                        mainPageInfoMsg.age,
                                                                                                                        mainPageInfoMsg.area_code,
                                                                                                                        mainPageInfoMsg.sign,
                                                                                                                        mainPageInfoMsg.following_num,
                                                                                                                        mainPageInfoMsg.followed_num,
                                                                                                                        mainPageInfoMsg.viewed_num,
                                                                                                                        mainPageInfoMsg.header_imgid,
                                                                                                                        mainPageInfoMsg.level,
                                                                                                                        mainPageInfoMsg.already_followed,
                                                                                                                        mainPageInfoMsg.state});
            }
        }

        /// <summary>
        /// Uses the shared success/failure pattern: a retcode of 0 hands new_account to Lua, and
        /// any other value hands error_str to the generic notifySomeMessage entry.
        /// </summary>
        private void OnSocialOpResultMsg(string methodName, IExtensible obj)
        {
            SocialOpResultMsg res = obj as SocialOpResultMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                if (res.retcode != 0)
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { res.error_str });
                }
                else
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnSocialOpResultMsg", new object[] { res.new_account });
                }
            }
        }

        /// <summary>
        /// Sends the total count, the page number, the number of entries on this page and the entry
        /// list itself, so Lua receives the page size as a separate value; for example, a page
        /// holding 3 entries produces count 3.
        /// </summary>
        private void OnOnePageFollowingDataMsg(string methodName, IExtensible obj)
        {
            OnePageFollowingDataMsg res= obj as OnePageFollowingDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                int count = res.datas.Count;
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnOnePageFollowingDataMsg", new object[] { res.total_num,res.page_num,count,res.datas});
            }

        }

        /// <summary>
        /// Mirrors the following-list handler for the followed list, with the same four arguments
        /// in the same order.
        /// </summary>
        private void OnOnePageFollowedDataMsg(string methodName, IExtensible obj)
        {
            OnePageFollowedDataMsg res = obj as OnePageFollowedDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                int count = res.datas.Count;
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnOnePageFollowedDataMsg", new object[] { res.total_num, res.page_num, count, res.datas });
            }
        }

        /// <summary>
        /// Nine statistics and profile fields are forwarded positionally, with account last here,
        /// unlike the main page handler where it comes first.
        /// </summary>
        private void OnGamePageInfoMsg(string methodName, IExtensible obj)
        {
            GamePageInfoMsg res = obj as GamePageInfoMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnGamePageInfoMsg", new object[] { res.total_game,
                                                                                                                      res.total_champion,
                                                                                                                      res.total_mvp,
                                                                                                                      res.total_destroy,
                                                                                                                      res.total_kill,
                                                                                                                      res.highest_score,
                                                                                                                      res.highest_combo,
                                                                                                                      res.header_imgid,
                                                                                                                      res.account});
            }
        }

        /// <summary>
        /// Passes the account together with the indexes list as received, with no count added.
        /// </summary>
        private void OnSkinPageInfoMsg(string methodName, IExtensible obj)
        {
            SkinPageInfoMsg res = obj as SkinPageInfoMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnSkinPageInfoMsg", new object[] { res.account,
                                                                                                                      res.indexes });
            }
        }

        /// <summary>
        /// The three find-friend handlers share one response type and one shape and differ only in
        /// the Lua entry they call on success; on failure all three route error_str to
        /// notifySomeMessage.
        /// </summary>
        private void OnFindFriend(string methodName, IExtensible obj) {
            FindFriendResultMsg res = obj as FindFriendResultMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle) { 
                if (res.retcode == 0)
                { 
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnFindFriend", new object[] { res.data });
                }
                else
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { res.error_str });
                }
            }
        }

        private void OnFindFriendInFollowing(string methodName, IExtensible obj)
        {
            FindFriendResultMsg res = obj as FindFriendResultMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                if (res.retcode == 0)
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnFindFriendInFollowing", new object[] { res.data });
                }
                else
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { res.error_str });
                }
            }
        }

        private void OnFindFriendInFollowed(string methodName, IExtensible obj)
        {
            FindFriendResultMsg res = obj as FindFriendResultMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                if (res.retcode == 0)
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnFindFriendInFollowed", new object[] { res.data });
                }
                else
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { res.error_str });
                }
            }
        }


        private void OnShareDataMsg(string methodName, IExtensible obj)
        {
            ShareDataMsg res = obj as ShareDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnShareDataMsg", new object[] { res.share_get,
                                                                                                                       res.game_get,
                                                                                                                       res.total_get});
            }
        }

        /// <summary>
        /// Produces one Lua call per entry in results, so an empty results list leads to no call at
        /// all.
        /// </summary>
        private void OnNotifyFocusState(string methodName, IExtensible obj)
        {
            CheckFollowResultMsg res = obj as CheckFollowResultMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                for (int i=0,len= res.results.Count; i < len; ++i) {
                    
                    // already_followed is an unsigned number; only the value 1 becomes true, and 0
                    // or any other value becomes false before it reaches Lua.
                    UInt32 follwstatus = res.results[i].already_followed;
                    bool status;
                    if (follwstatus == 1)
                    {
                        status = true;
                    }
                    else {
                        status = false;
                    }
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyFocusState", new object[] { res.results[i].uid, status });
                }
            }
        }

        /// <summary>
        /// The type field selects the Lua entry: 0 goes to NotifyHistoryRank and every other value
        /// goes to NotifyYDHistoryRank, with the same arguments either way.
        /// </summary>
        private void OnGetPurgatoryRank(string methodName, IExtensible obj)
        {
            PurgatoryRankDataMsg res = obj as PurgatoryRankDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                if (res.type == 0)
                {
                    // len is the last valid index rather than the entry count; 5 entries give 4,
                    // and an empty list gives -1.
                    int len = res.datas.Count- 1;
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("NotifyHistoryRank", new object[] { res.datas, len });
                }
                else
                {
                    int len = res.datas.Count- 1;
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("NotifyYDHistoryRank", new object[] { res.datas,len});
                }
            }
        }

        /// <summary>
        /// Unlike the rank handlers, this passes the full reward count, so 5 rewards give len 5.
        /// </summary>
        private void OnGetSeasonReward(string methodName, IExtensible obj)
        {
            SeasonRewardMsg res = obj as SeasonRewardMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                int len = res.rewards.Count;
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("NotifyLevelList", new object[] { res.rewards, len });
            }
        }

        private void OnGetLevelRank(string methodName, IExtensible obj)
        {
            LevelRankDataMsg res = obj as LevelRankDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Same last-index convention as the purgatory rank handler: 10 entries give 9, and
                // an empty list gives -1.
                int len = res.datas.Count-1;
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("NotifyLevelRankList", new object[] { res.datas, len });
            }
        }

        /// <summary>
        /// The success test reads the nested result object's retcode, not a top-level field; on
        /// success only the uid of the followed user reaches Lua.
        /// </summary>
        private void OnFollowSuccess(string methodName, IExtensible obj)
        {
            FollowUnfollowDataMsg res = obj as FollowUnfollowDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                if (res.result.retcode == 0)
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnFollowSuccess", new object[] { res.uid});
                }
                else {
                    // On failure a fixed prefix is prepended to the server's error text before it
                    // goes to notifySomeMessage.
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "关注失败：" + res.result.error_str });
                }
                // The call back runs on both branches, after the Lua notification, reusing the
                // incoming methodName and the shared empty message; it is skipped only when net
                // handling is stopped.
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Call(methodName, emptyMsg);
            }
        }

        /// <summary>
        /// Same structure as OnFollowSuccess: the uid goes to Lua on retcode 0, otherwise a
        /// different fixed prefix is prepended to the error text, and the push proxy is called back
        /// afterwards.
        /// </summary>
        private void OnUnfollowSuccess(string methodName, IExtensible obj)
        {
            FollowUnfollowDataMsg res = obj as FollowUnfollowDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                if (res.result.retcode == 0)
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnUnfollowSuccess", new object[] { res.uid });
                }
                else
                {
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "取消失败：" + res.result.error_str });
                }
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Call(methodName, emptyMsg);
            }
        }

        /// <summary>
        /// Nothing is sent to Lua here; the link is stored through setShortLink on the shared
        /// mShareData object, and then the push proxy is called back.
        /// </summary>
        private void OnNotifyShortLink(string methodName, IExtensible obj)
        {
            ShortLinkMsg res = obj as ShortLinkMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mShareData.setShortLink(res.link);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Call(methodName, emptyMsg);
            }
        }

        /// <summary>
        /// The message carries no fields, so its arrival alone is the signal; the handler records
        /// it by passing true to setIsUnlocked before calling back.
        /// </summary>
        private void OnNotifyPurgatoryUnlock(string methodName,IExtensible obj) {
            rpc.EmptyMsg res = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mShareData.setIsUnlocked(true);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Call(methodName, emptyMsg);
            }
        }

        /// <summary>
        /// Only calls back on the push proxy; no shared state is changed and no Lua entry is
        /// called.
        /// </summary>
        private void OnNotifyTeamUnlock(string methodName, IExtensible obj) {
            rpc.EmptyMsg res = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Call(methodName, emptyMsg);
            }
        }
    }
}
