/*
 * Starts the real client through AppRoot against a scripted game server and checks that Lua can
 * issue requests through Ctx.mInstance.mPlayerData. The script answers some calls with replies and
 * others with pushes, and Lua globals named after the messages collect what comes back in the
 * table got. The test then waits for the slowest answers, compares the collected strings, and
 * checks the calls the server received and that the frame loop recorded no exception.
 */
using System;
using System.IO;
using LuaInterface;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    using static TestUtil;

    [Collection("Ctx")]
    public class LuaRequestTests : IDisposable
    {
        /// <summary>
        /// A temporary file that holds the server's JSON script. It is created with the instance
        /// and deleted in Dispose.
        /// </summary>
        readonly string mScript = Path.GetTempFileName();
        GameServer mServer;

        /// <summary>
        /// xUnit calls this after the test. It stops the server, clears saved preferences so later
        /// tests start clean, and deletes the script file.
        /// </summary>
        public void Dispose()
        {
            mServer.Dispose();
            PlayerPrefs.DeleteAll();
            File.Delete(mScript);
        }

        [Fact]
        public void LuaRequestsThroughCtx_ReachServer_RepliesReadableInLuaGlobals()
        {
            // FindFriend and the seven-day reward get replies, InviteJoinTeam gets two pushes, and
            // the reward request also causes a push.
            File.WriteAllText(mScript, "{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"finish_guide\": 1}}, " +
                "\"plane.ReqSocialInfo/FindFriend\": {\"reply\": {\"data\": {\"uid\": 9, \"account\": \"bob\", \"level\": 12}}}, " +
                "\"plane.Team/InviteJoinTeam\": {\"pushes\": [{\"service\": \"plane.TeamPush\", \"method\": \"NotifyAddTeamMember\", \"message\": {\"member\": {\"uid\": 8, \"nickname\": \"ann\"}}}, " +
                "{\"service\": \"plane.TeamPush\", \"method\": \"NotifyTeamRankData\", \"message\": {\"my_teamskinid\": 2, \"datas\": [{\"team_skinid\": 2, \"score\": 99}]}}]}, " +
                "\"plane.SignInC2S/ReqViewLoginSevenDayReward\": {\"reply\": {\"days\": [{}, {\"objs\": [{}, {\"baseid\": 1003, \"num\": 2}]}]}, " +
                "\"pushes\": [{\"service\": \"plane.SignInS2C\", \"method\": \"NotifyLoginSevenDayReward\", \"message\": {}}]}}}");
            mServer = new GameServer(0, mScript);
            mServer.Start();
            FrameLoop.reset();
            // Preferences are cleared and the ip and port set before AppRoot is created, because
            // creating AppRoot is the only thing here that brings up the client and logs it in.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("ip", "127.0.0.1");
            PlayerPrefs.SetInt("port", mServer.Port);
            new GameObject("AppRoot").AddComponent<AppRoot>();
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));
            LuaState L = Ctx.mInstance.mLuaSystem.mLuaState;

            // The final pcall passes 'x' where a number is expected, so it returns false and the
            // error text instead of throwing into C#.
            object[] r = L.DoString(@"got = {}
                function OnFindFriend(f) got.friend = f.account .. f.level end
                function OnNotifyAddTeamMember(pos, m) got.member = m.nickname .. m.uid end
                function notifyTop10RankInfoList(list) got.rank = list[0].rank .. list[0].name .. list[0].score end
                function OnReqViewLoginSevenDayReward(days) got.seven = days[1].objs[1].baseid .. 'x' .. days[1].objs[1].num end
                local pd = SDK.Lib.Ctx.mInstance.mPlayerData
                pd.mSocialData:FindFriend('bob')
                pd.mSignData:reqDaySignin()
                pd.mSignData:reqViewLoginSevenDayReward()
                pd.mMailData:AllDel()
                pd.mTeamData:InviteJoinTeam('8')
                pd.mChatData:openChatDlg()
                return pcall(pd.mShopData.reqByShopItem, pd.mShopData, 'x', 2)");

            Assert.Equal(false, r[0]);
            Assert.Contains("number expected, got string", (string)r[1]);
            // Rank data and the seven-day reward arrive last, so the test waits for those two
            // before comparing all four strings.
            Assert.True(runUntil(() => L.DoString("return got.rank")[0] != null));
            Assert.True(runUntil(() => L.DoString("return got.seven")[0] != null));
            // Each string joins fields of one answer, for example "bob" and level 12 become
            // "bob12", and baseid 1003 with num 2 becomes "1003x2".
            Assert.Equal(new object[] { "bob12", "ann8", "1红队 (0)99", "1003x2" }, L.DoString("return got.friend, got.member, got.rank, got.seven"));
            // The third argument, true, is used in these tests for messages the server pushed
            // rather than for calls it received.
            Assert.NotNull(mServer.WaitFor("plane.SignInS2C", "NotifyLoginSevenDayReward", true));
            Assert.NotNull(mServer.WaitFor("plane.SignInC2S", "ReqDaySignin"));
            Assert.NotNull(mServer.WaitFor("plane.Mail", "AllDel"));
            Assert.True(runUntil(() => Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIChatPanel) != null));
            // Errors thrown inside frame callbacks are collected in FrameLoop.exceptions, so an
            // empty list means no handler failed.
            Assert.Empty(FrameLoop.exceptions);
        }
    }
}
