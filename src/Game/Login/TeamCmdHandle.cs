/*
 * Wires the team service of the GameBox light server to the client. init_GB creates a pull proxy
 * and a push proxy in the eGbItem.Team slots of Ctx.mInstance, then registers method names on
 * each. Push handlers cast the incoming message and do nothing while network handling is stopped.
 * Otherwise they pass the data to Lua or write it into shared state: the top member ids, the
 * oid-to-uid array and the rank positions. They then call back through the push proxy with the
 * same method name and the shared empty message.
 */
using System;
using SDK.Lib;
using UnityEngine;
using ProtoBuf;
using GameBox.Service.GiantLightServer;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 队伍指令处理的类
/// </summary>
namespace Game.Login
{
    public class TeamCmdHandle
    {
        /// <summary>
        /// Built once in the constructor and sent as the body of every reply, instead of creating a
        /// new message for each reply.
        /// </summary>
        private rpc.EmptyMsg emptyMsg;

        public TeamCmdHandle()
        {
            emptyMsg = new rpc.EmptyMsg();
        }

        public void init()
        {

        }

        public void dispose()
        {
        }

        // GameBox初始化数据
        public void init_GB()
        {
            #region PullService
            //初始化 拉取协议 LIGHTSERVER
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.ITeam>("plane.Team", ServiceType.PULL);
            // Of the pull names, only EnterTeam gets a callback here. The others are registered
            // with no handler.
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("EnterTeam", OnEnterTeam);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("LeaveTeam");
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("InviteJoinTeam");
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("TeamEnterRoom");

            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("ChangeNickname");
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("ViewFriendList");

            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("HeartBeatResponse");
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Register("Ping");

            #endregion

            #region PushService
            //初始化 推送协议 LightServer
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.ITeamPush>("plane.TeamPush", ServiceType.PUSH);
            // Lua-facing names and push names do not always match. For example, NotifyTeamRankData
            // is handled by OnNotifyTeamTop10Rank.
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyEnterRoomResponse", OnEnterRoom);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyAddTeamMember", OnNotifyAddTeamMember);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyRemoveTeamMember", NotifyRemoveTeamMember);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyAbadonTeam", OnNotifyAbadonTeam);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("AskAgreeJoin", OnAskAgreeJoin);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyOnePageFriendData", OnNotifyOnePageFriendData);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyAddMemberInRoom", NotifyAddMemberInRoom);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyMemberNicknameChanged", OnNotifyMemberNicknameChanged);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyTeamEnterRoom", OnNotifyTeamEnterRoom);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyTeamRankData", OnNotifyTeamTop10Rank);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyPlayerInGame", OnNotifyPlayerInGame);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("NotifyPlayerNoGame", OnNotifyPlayerNoGame);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("InitOid2Uid", OnInitOid2Uid);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("UpdateOid2Uid", OnUpdateOid2Uid);

            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("HeartBeat", OnHeartBeat);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Register("Pong", OnPong);

            #endregion
        }
        #region 队伍相关
        // 加入一个队伍
        private void OnEnterTeam(string methodName, IExtensible obj)
        {
            // This is a pull callback, so unlike the push handlers below it sends no reply. It
            // only forwards four response fields to Lua under OnEnterTeam.
            plane.EnterTeamResponse enterTeamResponse = obj as plane.EnterTeamResponse;

            // While isStopNetHandle is set, the message is dropped and nothing is forwarded or
            // replied.
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnEnterTeam", enterTeamResponse.teamname, enterTeamResponse.total_num, enterTeamResponse.leader_uid, enterTeamResponse.members);
            }
        }

        // 进入房间
        public void OnEnterRoom(string methodName, IExtensible obj)
        {
            plane.EnterRoomResponse roomInfoMsg = obj as plane.EnterRoomResponse;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // The room info is stored and the login module unloaded before the game mode is
                // set, and the mode is set before any mode check below reads it.
                Ctx.mInstance.mPlayerData.mHeroData.setRoomInfo(roomInfoMsg);

                Ctx.mInstance.mModuleSys.unloadModule(ModuleId.LOGINMN);
                // 先设置游戏模式不然后面Timescale无法正常设置
                Ctx.mInstance.mShareData.setGameMode(roomInfoMsg.mode);

                // For any mode other than 2, the oid-to-uid array is resized to the player count,
                // which discards the earlier entries. In mode 2 the existing array is kept.
                if (roomInfoMsg.mode != 2) // 2V2 
                {
                    Ctx.mInstance.mCommonData.playerIdArray = new uint[roomInfoMsg.players.Count];
                }

                if (Ctx.mInstance.mShareData.getGameMode() != 1u && !Ctx.mInstance.mBeginnerGuideSys.isEnableGuide())
                {
                }

                // If no scene is loaded, the game module is loaded and flagged. If a scene and the
                // game module are both loaded, the scene config is reloaded (1001 for mode 1, 1002
                // otherwise), the players and hero are cleared, and level-loaded is raised. In any
                // other state no scene work happens, but the reply is still sent.
                if (Ctx.mInstance.mSceneSys.isSceneNoLoad())
                {
                    Ctx.mInstance.mModuleSys.loadModule(ModuleId.GAMEMN);
                    Ctx.mInstance.mCommonData.setIsGameModuleLoaded(true);
                }
                else if (Ctx.mInstance.mSceneSys.isSceneLoaded() &&
                    Ctx.mInstance.mCommonData.getIsGameModuleLoaded())
                {
                    if (Ctx.mInstance.mShareData.getGameMode() == 1u)
                    {
                        Ctx.mInstance.mSceneSys.reloadSceneConfig(1001u);
                    }
                    else
                    {
                        Ctx.mInstance.mSceneSys.reloadSceneConfig(1002u);
                    }
                    // 上一局的实体（连同主角）先清掉
                    Ctx.mInstance.mPlayerMgr.clearAll();
                    Ctx.mInstance.mPlayerMgr.removeHero();
                    Ctx.mInstance.mSceneEventNotify.onLevelLoaded();
                }
                // methodName is the registered push name, NotifyEnterRoomResponse, so the reply
                // echoes it.
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 添加队伍新成员
        private void OnNotifyAddTeamMember(string methodName, IExtensible obj)
        {
            plane.AddTeamMemberMsg addTeamMemberMsg = obj as plane.AddTeamMemberMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Forwards the slot position and member data so Lua can place the new member.
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyAddTeamMember", addTeamMemberMsg.pos, addTeamMemberMsg.member);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 删除当前队伍的某个成员
        private void NotifyRemoveTeamMember(string methodName, IExtensible obj)
        {
            plane.RemoveTeamMemberMsg removeTeamMemberMsg = obj as plane.RemoveTeamMemberMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Lua receives this under OnNotifyLeaveTeam, with the position and uid of the
                // removed member.
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyLeaveTeam", removeTeamMemberMsg.pos, removeTeamMemberMsg.uid);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 队伍解散
        private void OnNotifyAbadonTeam(string methodName, IExtensible obj)
        {
            rpc.EmptyMsg notifyAbadonTeamMsg = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // The disband message carries no fields, so Lua gets only the event with a null
                // argument.
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyAbadonTeam", null);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 被组队邀请
        private void OnAskAgreeJoin(string methodName, IExtensible obj)
        {
            plane.InviteMsg inviteMsg = obj as plane.InviteMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnAskAgreeJoin", inviteMsg.teamid, inviteMsg.inviter_acc);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 单个分页的好友列表数据
        private void OnNotifyOnePageFriendData(string methodName, IExtensible obj)
        {
            plane.OnePageFriendDataMsg onePageFriendDataMsg = obj as plane.OnePageFriendDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                int listCount = onePageFriendDataMsg.datas.Count;
                // The entry count is passed separately from the list, next to the total and the
                // page number.
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnViewFriendList", onePageFriendDataMsg.total_num, onePageFriendDataMsg.page_num, listCount, onePageFriendDataMsg.datas);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 增加队伍中成员到房间
        private void NotifyAddMemberInRoom(string methodName, IExtensible obj)
        {
            plane.AddMemberInRoomMsg addMemberInRoomMsg = obj as plane.AddMemberInRoomMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Only two cases set ids. With one uid, the count before the add picks the slot: 1
                // sets top1_id, 2 sets top2_id. With two uids and one member before, both ids are
                // set in order. Every other combination leaves the ids unchanged, though the reply
                // is still sent.
                uint oldMemberNum = addMemberInRoomMsg.member_num_before_add;
                int listSize = addMemberInRoomMsg.uids.Count;
                if (listSize == 1)
                {
                    if (oldMemberNum == 1)
                    {
                        Ctx.mInstance.mShareData.top1_id = addMemberInRoomMsg.uids[0];
                    }
                    else if (oldMemberNum == 2)
                    {
                        Ctx.mInstance.mShareData.top2_id = addMemberInRoomMsg.uids[0];
                    }
                }
                else if (listSize == 2)
                {
                    if (oldMemberNum == 1)
                    {
                        Ctx.mInstance.mShareData.top1_id = addMemberInRoomMsg.uids[0];
                        Ctx.mInstance.mShareData.top2_id = addMemberInRoomMsg.uids[1];
                    }
                }
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 队伍中成员修改昵称
        private void OnNotifyMemberNicknameChanged(string methodName, IExtensible obj)
        {
            plane.NewNickNameMsg notifyMemberNicknameChangedMsg = obj as plane.NewNickNameMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyMemberNicknameChanged", notifyMemberNicknameChangedMsg.pos, notifyMemberNicknameChangedMsg.nickname);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        /// <summary>
        /// Gives the Player with this uid the bullet index, then rebuilds its display name as a
        /// green-tagged team name followed by the nickname. If no Player entity has that uid,
        /// nothing changes.
        /// </summary>
        private void setMemeberData(uint uid, uint bulletid)
        {
            Player player = Ctx.mInstance.mPlayerMgr.getEntityByThisId(uid) as Player;
            if (player != null)
            {
                player.mBulletIndex = bulletid;
                //队名加上队伍代号
                StringBuilder sb = new StringBuilder();
                // The team name comes from the skin table row at the player's plane index.
                string tname = ExcelManager.skin_skin[player.mPlaneIndex].team_name;
                string pname = player.getName();
                // Keeps the text from the first space on, so the space stays in front of the
                // nickname. A name without a space is kept whole.
                int spacepos = pname.IndexOf(' ');
                string nickname = pname.Substring(Math.Max(spacepos, 0));
                sb.Append("<color=#32c832ff>[");
                sb.Append(tname);
                sb.Append("]</color> ");
                sb.Append(nickname);
                player.setName(sb.ToString());
                sb = null;
            }
        }

        // 通知客户端队长下发所有成员开始战斗
        private void OnNotifyTeamEnterRoom(string methodName, IExtensible obj)
        {
            plane.TeamEnterRoomResponse teamEnterRoomResponse = obj as plane.TeamEnterRoomResponse;

            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // The team id is stored before the member ids, whatever the member count.
                Ctx.mInstance.mShareData.setTeamId(teamEnterRoomResponse.teamid);

                int listSize = teamEnterRoomResponse.members.Count;
                // One or two members set the top ids, and each of those members gets bullet index
                // 20002 and a tagged name. Any other count sets neither, but the team id is kept
                // and the reply is sent.
                if (listSize == 2)
                {
                    Ctx.mInstance.mShareData.top1_id = teamEnterRoomResponse.members[0];
                    Ctx.mInstance.mShareData.top2_id = teamEnterRoomResponse.members[1];
                    setMemeberData(teamEnterRoomResponse.members[0], 20002);
                    setMemeberData(teamEnterRoomResponse.members[1], 20002);

                }
                else if (listSize == 1)
                {
                    Ctx.mInstance.mShareData.top1_id = teamEnterRoomResponse.members[0];
                    setMemeberData(teamEnterRoomResponse.members[0], 20002);

                }
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);

            }
        }
        // 通知客户端显示top10的年会队列
        private void OnNotifyTeamTop10Rank(string methodName, IExtensible obj)
        {
            plane.TeamRankDataMsg teamRankDataMsg = obj as plane.TeamRankDataMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // 把自己排名degree发送到界面

                uint myscore = teamRankDataMsg.my_score;

                // The score goes to Lua on its own first, so it arrives even when there are no
                // rank entries.
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("UpdateMyScore", myscore);

                int listCount = teamRankDataMsg.datas.Count;
                // At most 8 entries are forwarded. For example, 12 entries give 8 and 5 entries
                // give 5.
                int listSize = 8;
                if (listCount < 8)
                {
                    listSize = listCount;
                }
                // 自己所在年会到排名
                uint myRank = teamRankDataMsg.my_team_rank;
                uint skinidIndex = teamRankDataMsg.my_teamskinid;
                // The player's own team label becomes "name (member count)", looked up by the team
                // skin id.
                string myTeamName = ExcelManager.skin_skin[skinidIndex].team_name;

                StringBuilder sb = new StringBuilder();
                sb.Append(myTeamName);
                sb.Append(" (");
                sb.Append(teamRankDataMsg.my_team_num);
                sb.Append(")");
                myTeamName = sb.ToString();

                // The high 16 bits are the signed x and the low 16 bits the signed y, each divided
                // by 100. For example, 0x00C8FF38 gives x = 200 → 2.0 and y = 0xFF38 = -200 →
                // -2.0.
                short xint = (short)((teamRankDataMsg.xy1 & 0xFFFF0000) >> 16);
                short yint = (short)(teamRankDataMsg.xy1 & 0xFFFF);
                Vector2 pos1 = new Vector2(xint / 100.0f, yint / 100.0f);
                // Only indexes 1 and 2 of topx_pos are written here.
                Ctx.mInstance.mShareData.topx_pos[1] = pos1;

                xint = (short)((teamRankDataMsg.xy2 & 0xFFFF0000) >> 16);
                yint = (short)(teamRankDataMsg.xy2 & 0xFFFF);
                Vector2 pos2 = new Vector2(xint / 100.0f, yint / 100.0f);
                Ctx.mInstance.mShareData.topx_pos[2] = pos2;

                // With no entries, Lua gets only UpdateMyScore and no list, but the reply is still
                // sent.
                if (listSize > 0)
                {
                    RankInfo[] rank_list = new RankInfo[listSize];
                    for (int i = 0; i < listSize; i++)
                    {
                        uint skinid = teamRankDataMsg.datas[i].team_skinid;
                        // The builder is reused, so it is cleared before each entry's label is
                        // built.
                        sb.Remove(0, sb.Length);
                        sb.Append(ExcelManager.skin_skin[skinid].team_name);
                        sb.Append(" (");
                        sb.Append(teamRankDataMsg.datas[i].member_num);
                        sb.Append(")");
                        rank_list[i].name = sb.ToString();
                        rank_list[i].score = teamRankDataMsg.datas[i].score;
                        // Rank is taken from list position and starts at 1, not from the server
                        // data.
                        rank_list[i].rank = i + 1;
                    }
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifyTop10RankInfoList", rank_list, myRank, listSize, myTeamName, myscore);
                }
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        // 返回是否在游戏中的结果
        private void OnNotifyPlayerInGame(string methodName, IExtensible obj)
        {
            rpc.EmptyMsg inGameResult = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Both in-game handlers carry no data. Which one fires is the whole result,
                // reported to Lua under different names.
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("NotifyPlayerInGame", null);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }
        private void OnNotifyPlayerNoGame(string methodName, IExtensible obj)
        {
            rpc.EmptyMsg inGameResult = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("NotifyPlayerNoGame", null);
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }
        //初始化 Oid2Uid 结构
        private void OnInitOid2Uid(string methodName, IExtensible obj)
        {
            plane.InitOid2UidMsg initOid2UidMsg = obj as plane.InitOid2UidMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // The array is replaced by one sized to the entry count, so earlier mappings are
                // dropped.
                Ctx.mInstance.mCommonData.playerIdArray = new uint[initOid2UidMsg.datas.Count];

                foreach (plane.OneOid2UidMsg oneOid2Uid in initOid2UidMsg.datas)
                {
                    // Each oid is used directly as the index. For example, 3 entries need oids 0,
                    // 1 and 2. An oid at or past the count throws IndexOutOfRangeException before
                    // the reply.
                    Ctx.mInstance.mCommonData.playerIdArray[oneOid2Uid.oid] = oneOid2Uid.uid;
                }
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }
        // 更新 Oid2Uid 结构
        private void OnUpdateOid2Uid(string methodName, IExtensible obj)
        {
            plane.OneOid2UidMsg updateOid2UidMsg = obj as plane.OneOid2UidMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Writes one slot of the existing array, so the oid must be below the size set by
                // OnInitOid2Uid or OnEnterRoom.
                Ctx.mInstance.mCommonData.playerIdArray[updateOid2UidMsg.oid] = updateOid2UidMsg.uid;
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }
        //心跳
        private void OnHeartBeat(string methodName, IExtensible obj)
        {
            rpc.EmptyMsg heartBeat = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Records the heartbeat through the common data, then replies through the push
                // proxy.
                Ctx.mInstance.mCommonData.retHeartBeat();
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }
        //ping
        private void OnPong(string methodName, IExtensible obj)
        {
            rpc.EmptyMsg pong = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Records the ping response through the common data before the reply is sent.
                Ctx.mInstance.mCommonData.GetPingResponse();
                Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Team].Call(methodName, emptyMsg);
            }
        }

        #endregion
    }
}
