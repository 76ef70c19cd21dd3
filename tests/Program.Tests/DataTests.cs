using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GameBox.Framework;
using GameBox.Service.GiantLightServer;
using SDK.Lib;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class DataTests : IDisposable
    {
        GameServer mServer;
        string mScript;

        public DataTests()
        {
            FrameLoop.reset();
            MacroDef.MOBILE_PLATFORM = false;
            UnityEngine.PlayerPrefs.DeleteAll();
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        public void Dispose()
        {
            MacroDef.MOBILE_PLATFORM = false;
            if (mServer != null) mServer.Dispose();
            if (mScript != null) File.Delete(mScript);
        }

        static bool runUntil(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); ++i)
            {
                FrameLoop.runFrame(0.02f);
                Thread.Sleep(2);
            }
            return done();
        }

        // What the server got for service/method (an acknowledgement when ack), after the client has run its frames.
        ProtoBuf.IExtensible got(string service, string method, bool ack = false)
        {
            Assert.True(runUntil(() => mServer.ReceivedCalls.Any(r => r.Service == service && r.Method == method && r.IsAck == ack)), service + "/" + method);
            return mServer.ReceivedCalls.Last(r => r.Service == service && r.Method == method && r.IsAck == ack).Message as ProtoBuf.IExtensible;
        }

        // Starts the game-server stand-in with these script calls and connects the client with the pull proxies of the data requests.
        void start(string calls = "")
        {
            mScript = Path.GetTempFileName();
            File.WriteAllText(mScript, "{\"calls\": {" + calls + "}}");
            mServer = new GameServer(0, mScript);
            mServer.Start();
            IGiantLightServer server = ServiceCenter.GetService<IGiantLightServer>();
            Ctx.mInstance.mLightServer_GB = server;
            Ctx.mInstance.mProxyPull_GB[2] = server.CreateProxy<plane.IObject>("plane.Object", ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[3] = server.CreateProxy<plane.IReqSocialInfo>("plane.ReqSocialInfo", ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[4] = server.CreateProxy<plane.ITeam>("plane.Team", ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[5] = server.CreateProxy<plane.ISignInC2S>("plane.SignInC2S", ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[6] = server.CreateProxy<plane.ITask>("plane.Task", ServiceType.PULL);
            server.Connect("127.0.0.1", mServer.Port, new Giant.GiantLightServerHandler(server));
            Assert.True(runUntil(() => server.Connected));
        }

        static string push(string service, string method, string message)
        {
            return "{\"service\": \"" + service + "\", \"method\": \"" + method + "\", \"message\": " + message + "}";
        }

        // The Lua globals named here record each call as name:first argument; luaCalls() reads them back.
        static void luaRecord(params string[] names)
        {
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("calls = {} for _, n in ipairs({'" + string.Join("','", names) + "'}) do _G[n] = function(a) calls[#calls + 1] = n .. ':' .. tostring(a) end end");
        }

        static string luaCalls()
        {
            return (string)Ctx.mInstance.mLuaSystem.mLuaState.DoString("return table.concat(calls, ' ')")[0];
        }

        [Fact]
        public void Bag_ItemsKeptByUidAndPanel_ReachLua_UseRequestsGoOut()
        {
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("calls = {} function addObjectByItem(item) calls[#calls + 1] = item:getName() .. ' ' .. item:getNum() end function removeObjectByItem(item) calls[#calls + 1] = 'removed ' .. item:getStrThisId() end");
            start();
            PackData pack = new PackData();

            pack.addObjectListByItem(new List<plane.ObjectMsg> { new plane.ObjectMsg { uid = 100, baseid = 1001, num = 1 }, new plane.ObjectMsg { uid = 101, baseid = 2001, num = 3 } });
            pack.updateOneObjectInfo(new plane.UpdateObjectMsg { uid = 100, newnum = 4 });
            pack.updateOneObjectInfo(new plane.UpdateObjectMsg { uid = 102, newnum = 9 });
            pack.removeObjectByThisId(101);
            pack.reqUseObject("100");
            pack.reqUseSkin(2);
            pack.reqUseGiftbag("18446744073709551615", 3);

            Assert.Equal(4u, pack.getObjectByThisId(100).getNum());
            Assert.Null(pack.getObjectByThisId(101));
            Assert.Null(pack.getObjectByThisId(102));
            Assert.Equal(1, pack.getPanelDataByIndex(1).getObjectCount());
            Assert.Equal("蓝色飞机 1 火焰子弹 3 removed 101", luaCalls());
            Assert.Equal(100ul, ((plane.UseObjectMsg)got("plane.Object", "UseObject")).uid);
            Assert.Equal(2u, ((plane.OneSkinIndexMsg)got("plane.Object", "ReqUseSkin")).index);
            Assert.Equal(ulong.MaxValue, ((plane.UseGiftbagMsg)got("plane.Object", "ReqUseGiftbag")).uid);
        }

        [Fact]
        public void Shop_ItemListReachesLua_BuyAndEffectRequests()
        {
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("items = {} function addOneShopNativeItem(item, count) items[#items + 1] = item:getName() .. ' ' .. item:getPrice() .. ' ' .. count end");
            start();
            ShopData shop = new ShopData();
            plane.AllShopItemMsg list = new plane.AllShopItemMsg { reqshopid = 10 };
            list.allitems.Add(new plane.OneShopItem { pos = 1, baseid = 1001, money = 100 });
            list.allitems.Add(new plane.OneShopItem { pos = 2, baseid = 1002, ticket = 50 });

            shop.addShopItemList(list);
            shop.reqData(10);
            shop.reqByShopItem(10, 2);
            shop.reqUseEffectId(5, true);

            Assert.Equal(new object[] { "蓝色飞机 100 2", "红色飞机 50 2" }, Ctx.mInstance.mLuaSystem.mLuaState.DoString("return items[1], items[2]"));
            Assert.Equal(10u, ((plane.ShopIDMsg)got("plane.Object", "ReqShopItemList")).shopid);
            plane.BuyMsg buy = (plane.BuyMsg)got("plane.Object", "ReqByShopItem");
            Assert.Equal(new uint[] { 10, 2 }, new[] { buy.shopid, buy.pos });
            plane.UseEffectMsg effect = (plane.UseEffectMsg)got("plane.Object", "ReqUseEffect");
            Assert.Equal(new uint[] { 5, 1 }, new[] { effect.id, effect.op });
        }

        [Fact]
        public void SocialTeamSignInDailyTask_RequestsGoOutWithTheirMessages()
        {
            start();

            new SocialData().ReqFocusState("3,,4");
            new SocialData().ChangeSign("sky");
            new TeamData().InviteJoinTeam("5,6");
            new TeamData().EnterTeam(12, "ace");
            new TeamData().EnterTeam(13, "again");
            new SignData().reqReceiveCumulaReward(3);
            new DailyTaskData().reqDailyTaskInfo();
            new DailyTaskData().reqGetActiveReward(40);

            Assert.Equal(new uint[] { 3, 4 }, ((plane.UidListMsg)got("plane.ReqSocialInfo", "CheckAlreadyFollowed")).uids);
            Assert.Equal("sky", ((plane.SignMsg)got("plane.ReqSocialInfo", "ChangeSign")).sign);
            Assert.Equal(new uint[] { 5, 6 }, ((plane.UidListMsg)got("plane.Team", "InviteJoinTeam")).uids);
            Assert.Equal("ace", ((plane.EnterTeamMsg)got("plane.Team", "EnterTeam")).nickname);
            Assert.Equal(3u, ((plane.ReceiveCumulaRewardIdMsg)got("plane.SignInC2S", "ReqReceiveCumulaReward")).id);
            got("plane.Task", "ReqDailyTaskInfo");
            Assert.Equal(40u, ((plane.ActiveNumMsg)got("plane.Task", "ReqGetActiveReward")).need_active_num);
            Assert.Single(mServer.ReceivedCalls, r => r.Method == "EnterTeam");
        }

        [Fact]
        public void DailyTask_NotConnected_NoRequest()
        {
            start();
            Ctx.mInstance.mLightServer_GB.Disconnect();

            new DailyTaskData().reqDailyTaskInfo();
            FrameLoop.runFrames(5, 0.02f);

            Assert.DoesNotContain(mServer.ReceivedCalls, r => r.Method == "ReqDailyTaskInfo");
        }

        [Fact]
        public void PingTimerAndHeartBeatAnswer_GoOutOnTheTeamProxy()
        {
            start();

            Ctx.mInstance.mCommonData.startPingTimer();
            Ctx.mInstance.mTickMgr.advance(4.9f, TickMode.eTM_Update);
            FrameLoop.runFrames(5, 0.02f);
            Assert.DoesNotContain(mServer.ReceivedCalls, r => r.Method == "Ping");
            Ctx.mInstance.mTickMgr.advance(0.2f, TickMode.eTM_Update);
            got("plane.Team", "Ping");
            Ctx.mInstance.mCommonData.retHeartBeat();

            got("plane.Team", "HeartBeatResponse");
        }
    }
}
