/*
 * Sends team requests through the Team proxy slot: entering and leaving a team, inviting players,
 * entering a room as a team, changing nickname and viewing the friend list. EnterTeam and
 * TeamEnterRoom each throttle with their own static timestamp, shared by every TeamData instance.
 * Calls made within three seconds of the last sent one are dropped with no request.
 */
using System;
namespace SDK.Lib
{
    /// <summary>
    /// 玩家固定3人组队管理
    /// </summary>
    public class TeamData
    {
        public TeamData()
        {
        }

        public void init()
        {

        }

        public void dispose()
        {
        }

        /// <summary>
        /// 加入队伍
        /// </summary>
        static double lastUpdateTime = 0;
        public void EnterTeam(uint teamid, string nickname)
        {
            // Example: a call sent at 100.0 s blocks one at 102.5 s, while one at 103.0 s goes
            // out.
            double deltaTime = UtilApi.getFloatUTCSec() - lastUpdateTime;
            if (deltaTime < 3)
                return;

            // The timestamp is updated only when a request is sent, so dropped calls do not extend
            // the wait.
            lastUpdateTime = UtilApi.getFloatUTCSec();
            plane.EnterTeamMsg msg = new plane.EnterTeamMsg();
            msg.teamid = teamid;
            msg.nickname = nickname;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("EnterTeam", msg);
        }

        /// <summary>
        /// 离开队伍
        /// </summary>
        public void LeaveTeam()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("LeaveTeam", msg);
        }

        /// <summary>
        /// 邀请加入组队
        /// </summary>
        /// <param name="uids"></param>
        public void InviteJoinTeam(string uids)
        {
            plane.UidListMsg msg = new plane.UidListMsg();
            // Parses uids the same way as SocialData.ReqFocusState: empty pieces are skipped, bad
            // numbers throw before sending, and the request is sent even with an empty list.
            string[] idEq = uids.Split(',');
            if (idEq.Length > 0)
            {
                foreach (string oneId in idEq)
                {
                    if (oneId == string.Empty)
                        continue;
                    uint oneUidInt = uint.Parse(oneId);
                    msg.uids.Add(oneUidInt);
                }
           
                Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("InviteJoinTeam", msg);
            }
        }

        /// <summary>
        /// 进入房间
        /// </summary>
        static double lastUpdateTime2 = 0;
        public void TeamEnterRoom()
        {
            // Uses its own timestamp, so a recent EnterTeam does not block it.
            double deltaTime = UtilApi.getFloatUTCSec() - lastUpdateTime2;
            if (deltaTime < 3)
                return;

            lastUpdateTime2 = UtilApi.getFloatUTCSec();
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("TeamEnterRoom", msg);
        }

        /// <summary>
        /// 修改昵称
        /// </summary>
        /// <param name="nickname"></param>
        public void ChangeNickname(string nickname)
        {
            plane.NicknameMsg msg = new plane.NicknameMsg();
            msg.nickname = nickname;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("ChangeNickname", msg);
        }

        /// <summary>
        /// 查看好友列表
        /// </summary>
        /// <param name="page"></param>
        public void ViewFriendList(uint page)
        {
            // page is forwarded unchecked in a PageNumMsg.
            plane.PageNumMsg msg = new plane.PageNumMsg();
            msg.page = page;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("ViewFriendList", msg);
        }
    }
}
