/*
 * Tests the client's data layer (bag, hero, shop, mail, chat, social, team, sign-in, daily task
 * and mobile login) against a scripted local GameServer. start writes a JSON script that maps each
 * service/method to a reply or a list of pushes. It then wires the login proxy and the command
 * handlers' push registrations. login adds a ShareData login and waits for its result. The tests
 * call the data objects' request methods, then read what the server received through got, and read
 * what the pushes left in the data objects, ShareData and Lua globals. Dispose undoes the static
 * macro flags and removes the server and its temp script.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Game.Login;
using GameBox.Framework;
using GameBox.Service.GASDK;
using GameBox.Service.GiantLightServer;
using SDK.Lib;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    using static TestUtil;

    [Collection("Ctx")]
    public class DataTests : IDisposable
    {
        GameServer mServer;
        string mScript;

        /// <summary>
        /// FrameLoop, the static macro flags, PlayerPrefs and Ctx are all process-wide, so each is
        /// reset before a new Ctx is built.
        /// </summary>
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
            // The macro flags are static, and some tests set them; they are put back so the next
            // test starts offline-free and non-mobile.
            MacroDef.MOBILE_PLATFORM = false;
            MacroDef.DEBUG_NOTNET = false;
            if (mServer != null) mServer.Dispose();
            if (mScript != null) File.Delete(mScript);
        }

        // What the server got for service/method (an acknowledgement when ack), after the client has run its frames.
        ProtoBuf.IExtensible got(string service, string method, bool ack = false)
        {
            // Waits until a matching call exists, then returns the latest one; for a method sent
            // several times, that is the last message.
            Assert.True(runUntil(() => mServer.ReceivedCalls.Any(r => r.Service == service && r.Method == method && r.IsAck == ack)), service + "/" + method);
            return mServer.ReceivedCalls.Last(r => r.Service == service && r.Method == method && r.IsAck == ack).Message as ProtoBuf.IExtensible;
        }

        // Starts the game-server stand-in with these script calls and wires the proxies and command handlers as
        // LoginNetNotify.init_GB does; of LoginNetNotify.OnLogin only the storing of the reply in ShareData is kept.
        void start(string calls = "")
        {
            mScript = Path.GetTempFileName();
            // calls is spliced in after the Login entry, so each piece must start with a comma.
            // The login reply with result NONE and uid 7 is always scripted.
            File.WriteAllText(mScript, "{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"finish_guide\": 1}}" + calls + "}}");
            mServer = new GameServer(0, mScript);
            mServer.Start();
            Ctx.mInstance.mSystemSetting.setString("ip", "127.0.0.1");
            Ctx.mInstance.mSystemSetting.setInt("port", mServer.Port);
            Ctx.mInstance.mLightServer_GB = ServiceCenter.GetService<IGiantLightServer>();
            Ctx.mInstance.mServerHandler_GB = new Giant.GiantLightServerHandler(Ctx.mInstance.mLightServer_GB);
            // Slot 0 is the login proxy. The tests fill slot 1 (plane.Plane) and slot 4
            // (plane.Team) themselves before they call those services.
            Ctx.mInstance.mProxyPull_GB[0] = Ctx.mInstance.mLightServer_GB.CreateProxy<rpc.ILogin>("rpc.Login", ServiceType.PULL);
            Ctx.mInstance.mProxyPull_GB[0].Register("Login", (method, obj) => Ctx.mInstance.mShareData.setLoginResult(obj as rpc.LoginResponse));
            // Each init_GB registers that module's push handlers on the light server, so pushes
            // from the script reach the data objects.
            new ObjectCmdHandle().init_GB();
            new SocialCmdHandle().init_GB();
            new SigninCmdHandle().init_GB();
            new DailyTaskCmdHandle().init_GB();
            new ChatCmdHandle().init_GB();
            new MailCmdHandle().init_GB();
            new ActivityCmdHandle().init_GB();
        }

        // start, then the login through ShareData.
        void login(string calls = "")
        {
            start(calls);
            Ctx.mInstance.mShareData.login();
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));
        }

        static string push(string service, string method, string message)
        {
            return "{\"service\": \"" + service + "\", \"method\": \"" + method + "\", \"message\": " + message + "}";
        }

        // The Lua globals named here record each call as name:first argument; luaCalls() reads them back.
        static void luaRecord(params string[] names)
        {
            // Each named global becomes a function that appends "name:" plus tostring of its first
            // argument to calls. A call made with no argument therefore records "name:nil".
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("calls = {} for _, n in ipairs({'" + string.Join("','", names) + "'}) do _G[n] = function(a) calls[#calls + 1] = n .. ':' .. tostring(a) end end");
        }

        static string luaCalls()
        {
            return (string)Ctx.mInstance.mLuaSystem.mLuaState.DoString("return table.concat(calls, ' ')")[0];
        }

        [Fact]
        public void Bag_PushesFillPackAndMoney_ReachLua_UseRequestsGoOut_ClearGameDataEmptiesIt()
        {
            luaRecord("removeObjectByItem", "updateOneObjectInfo", "batchAddObjects", "OnNotifyAllMoneyInfo", "onOnlineSendAllSkins");
            // addObjectByItem is replaced separately so it records the item's name and count
            // instead of only its first argument.
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("function addObjectByItem(item) calls[#calls + 1] = item:getName() .. ' ' .. item:getNum() end");
            login(",\"plane.Object/RequestBagObjects\": {\"pushes\": [" +
                push("plane.ObjectPush", "BatchAddObjects", "{\"addobjs\": [{\"uid\": 100, \"baseid\": 1001, \"num\": 1}, {\"uid\": 101, \"baseid\": 2001, \"num\": 3}], \"is_request\": 1}") + "," +
                push("plane.ObjectPush", "UpdateOneObject", "{\"uid\": 100, \"newnum\": 4}") + "," +
                push("plane.ObjectPush", "UpdateOneObject", "{\"uid\": 102, \"newnum\": 9}") + "," +
                push("plane.ObjectPush", "RemoveOneObject", "{\"uid\": 101}") + "," +
                push("plane.ObjectPush", "NotifyAllMoneyInfo", "{\"money\": 500, \"ticket\": 6, \"plastic\": 7}") + "," +
                push("plane.ObjectPush", "OnlineSendAllSkins", "{\"cur_skinindex\": 2, \"allskins\": [{\"index\": 2, \"disappear_ts\": 99}], \"cur_bulletid\": 2001, \"bullets\": [{\"baseid\": 2001}], \"cur_effectid\": 5}") + "]}");
            PlayerData data = Ctx.mInstance.mPlayerData;

            data.reqMainData();
            // The second request is expected to be dropped: the server sees one RequestBagObjects.
            data.reqMainData();

            got("plane.ObjectPush", "OnlineSendAllSkins", true);
            Assert.Single(mServer.ReceivedCalls, r => r.Method == "RequestBagObjects");
            // Object 100 arrived with 1 and was updated to 4; 101 arrived and was removed; the
            // update for 102 names no held object and creates nothing.
            Assert.Equal(4u, data.mPackData.getObjectByThisId(100).getNum());
            Assert.Null(data.mPackData.getObjectByThisId(101));
            Assert.Null(data.mPackData.getObjectByThisId(102));
            // Only the 1001 item is left, and the 2001 item that was in panel 1 was removed,
            // giving counts 1 and 0.
            Assert.Equal(new[] { 1, 0 }, new[] { data.mPackData.getPanelDataByIndex(0).getObjectCount(), data.mPackData.getPanelDataByIndex(1).getObjectCount() });
            Assert.Equal(new uint[] { 500, 6, 7 }, new[] { data.mHeroData.mMoney, data.mHeroData.mTicket, data.mHeroData.mPlastic });
            Assert.Equal(5u, Ctx.mInstance.mShareData.getUsingEffectId());
            // The two added items log their getName and counts 1 and 3. Only one
            // updateOneObjectInfo appears, because the update for unknown 102 never reaches Lua.
            // OnNotifyAllMoneyInfo is called with no argument, and onOnlineSendAllSkins gets
            // cur_skinindex 2.
            Assert.Equal("蓝色飞机 1 火焰子弹 3 batchAddObjects:1 updateOneObjectInfo:plane.UpdateObjectMsg removeObjectByItem:SDK.Lib.ObjectItem OnNotifyAllMoneyInfo:nil onOnlineSendAllSkins:2", luaCalls());

            data.mPackData.reqUseObject("100");
            data.mPackData.reqUseSkin(2);
            // The uid comes as a decimal string; "18446744073709551615" is 2^64 - 1, so it must
            // parse into ulong.MaxValue without overflow.
            data.mPackData.reqUseGiftbag("18446744073709551615", 3);
            Assert.Equal(100ul, ((plane.UseObjectMsg)got("plane.Object", "UseObject")).uid);
            Assert.Equal(2u, ((plane.OneSkinIndexMsg)got("plane.Object", "ReqUseSkin")).index);
            Assert.Equal(ulong.MaxValue, ((plane.UseGiftbagMsg)got("plane.Object", "ReqUseGiftbag")).uid);

            Ctx.mInstance.ClearGameData();
            Assert.Null(Ctx.mInstance.mPlayerData.mPackData.getObjectByThisId(100));
            // ClearGameData empties the bag and allows reqMainData to send again.
            Assert.True(Ctx.mInstance.mPlayerData.mCanReqMaidData);
        }

        [Fact]
        public void Bag_RemoveByBaseId_TakesEachItemOfThatBaseIdFromBagAndPanel()
        {
            PackData pack = Ctx.mInstance.mPlayerData.mPackData;
            pack.addObjectByItem(new plane.ObjectMsg { uid = 1, baseid = 1001 });
            pack.addObjectByItem(new plane.ObjectMsg { uid = 2, baseid = 1001 });
            pack.addObjectByItem(new plane.ObjectMsg { uid = 3, baseid = 2001 });

            pack.removeObjectByBaseId(1001);

            Assert.Null(pack.getObjectByThisId(1));
            Assert.Null(pack.getObjectByThisId(2));
            Assert.NotNull(pack.getObjectByThisId(3));
            // Both 1001 items are gone from panel 0, and the 2001 item stays in panel 1.
            Assert.Equal(new[] { 0, 1 }, new[] { pack.getPanelDataByIndex(0).getObjectCount(), pack.getPanelDataByIndex(1).getObjectCount() });
        }

        [Fact]
        public void Hero_RoomInfo_MoveAndStopCommandsGoOut_OfflineStopReachesTheGameNotify()
        {
            login();
            Ctx.mInstance.mProxyPull_GB[1] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IPlane>("plane.Plane", ServiceType.PULL);
            HeroData hero = Ctx.mInstance.mPlayerData.mHeroData;
            PlayerMain player = new PlayerMain();
            player.setThisId(7);
            player.init();
            plane.EnterRoomResponse room = new plane.EnterRoomResponse { id = 7 };
            // The room lists the hero's own id, 7, which setRoomInfo stores as mMyInfo.
            room.players.Add(new plane.AOIPlayerInfo { id = 7, xy = 1500 });

            hero.setRoomInfo(room);
            hero.moveForwardByOrient(new UnityEngine.Vector2(1, 0.5f));
            hero.moveForwardByOrient(new UnityEngine.Vector2(-1, 0));
            hero.stopMove();
            hero.getPlanePos();

            Assert.True(Ctx.mInstance.mCommonData.isChangeCoord);
            Assert.Same(room.players[0], hero.mMyInfo);
            // Two moves and a stop give only two StopMove calls: a move with angle 9000 and
            // is_stop false, then a stop.
            Assert.True(runUntil(() => mServer.ReceivedCalls.Count(r => r.Method == "StopMove") == 2));
            plane.MoveInfo[] moves = mServer.ReceivedCalls.Where(r => r.Method == "StopMove").Select(r => (plane.MoveInfo)r.Message).ToArray();
            Assert.Equal(new object[] { false, 9000u, true }, new object[] { moves[0].is_stop, moves[0].angle, moves[1].is_stop });

            // With DEBUG_NOTNET set, stopMove clears the player's cached moves and the test
            // expects no server call to be needed.
            MacroDef.DEBUG_NOTNET = true;
            player.mMovement.moves.Enqueue(new MoveCacheItem());
            hero.stopMove();
            Assert.Equal(0, player.mMovement.moves.Count());
        }

        [Fact]
        public void OpenAskUrl_EntersARoomOnlyAfterASuccessfulLogin()
        {
            login();
            Ctx.mInstance.mProxyPull_GB[1] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IPlane>("plane.Plane", ServiceType.PULL);

            Ctx.mInstance.mCommonData.setLoginResult(rpc.LoginResponse.LoginResult.ERR_MULTI_LOGIN);
            // An ERR_MULTI_LOGIN result must keep openAskUrl from sending EnterRoom; only the call
            // after NONE goes out.
            Ctx.mInstance.mShareData.openAskUrl();
            Ctx.mInstance.mCommonData.setLoginResult(rpc.LoginResponse.LoginResult.NONE);
            Ctx.mInstance.mShareData.openAskUrl();

            Assert.Equal("123456", ((plane.EnterRoomMsg)got("plane.Plane", "EnterRoom")).nickname);
            Assert.Single(mServer.ReceivedCalls, r => r.Method == "EnterRoom");
        }

        [Fact]
        public void Shop_ItemListIntoShopDataAndLua_BuyAndEffectRequests()
        {
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("items = {} function addOneShopNativeItem(item, count) items[#items + 1] = item end");
            login(",\"plane.Object/ReqShopItemList\": {\"pushes\": [" +
                push("plane.ObjectPush", "NotifyAllShopItem", "{\"reqshopid\": 10, \"allitems\": [{\"pos\": 1, \"baseid\": 1001, \"money\": 100}, {\"pos\": 2, \"baseid\": 1002, \"ticket\": 50}]}") + "]}");
            ShopData shop = Ctx.mInstance.mPlayerData.mShopData;

            shop.reqData(10);

            got("plane.ObjectPush", "NotifyAllShopItem", true);
            Assert.Equal(10u, ((plane.ShopIDMsg)got("plane.Object", "ReqShopItemList")).shopid);
            // The Lua hook stored each shop item as the ShopDataItem object itself, so the second
            // entry can be read back as that type.
            ShopDataItem item = (ShopDataItem)Ctx.mInstance.mLuaSystem.mLuaState.DoString("return items[2]")[0];
            Assert.Equal("红色飞机", item.getName());
            Assert.Equal(50u, item.getPrice());
            // The second item is priced in ticket (50), and the test expects money type 2 for it.
            Assert.Equal(2u, item.getMoneyType());
            Assert.Equal(1, item.getTopTypeZeroIndex());
            Assert.Equal(1, item.getSubTypeZeroIndex());

            shop.reqByShopItem(10, 2);
            shop.reqUseEffectId(5, true);
            plane.BuyMsg buy = (plane.BuyMsg)got("plane.Object", "ReqByShopItem");
            Assert.Equal(new uint[] { 10, 2 }, new[] { buy.shopid, buy.pos });
            plane.UseEffectMsg effect = (plane.UseEffectMsg)got("plane.Object", "ReqUseEffect");
            // Passing true for the effect request is sent as op 1.
            Assert.Equal(new uint[] { 5, 1 }, new[] { effect.id, effect.op });
        }

        [Fact]
        public void Mail_ListContentDeleteIntoMailManager_RequestsGoOut()
        {
            string mail = "{\"id\": 1, \"text\": \"hello\", \"objs\": [{\"id\": 1001, \"num\": 2}]}";
            login(",\"plane.Mail/ReqMailList\": {\"pushes\": [" + push("plane.MailPush", "NotifyMailList", "{\"mails\": [{\"id\": 1, \"title\": \"a\", \"state\": 1}, {\"id\": 2, \"title\": \"b\", \"state\": 2}]}") + "]}" +
                ",\"plane.Mail/ReadMail\": {\"pushes\": [" + push("plane.MailPush", "NotifyMailData", mail) + "]}" +
                ",\"plane.Mail/DelMail\": {\"pushes\": [" + push("plane.MailPush", "NotifyMailDel", "{\"id\": 2}") + "]}");
            MailManager manager = Ctx.mInstance.mMailManager;
            List<string> events = new List<string>();
            // Both dispatchers pass a MailCotentManager.MailParam whose UID names the mail opened
            // or deleted.
            Ctx.mInstance.mGlobalDelegate.mOpenOneMailDispatch.addEventHandle(null, (param, id) => events.Add("open " + ((MailCotentManager.MailParam)param).UID));
            Ctx.mInstance.mGlobalDelegate.mDeleteMailDispatch.addEventHandle(null, (param, id) => events.Add("delete " + ((MailCotentManager.MailParam)param).UID));
            MailData data = Ctx.mInstance.mPlayerData.mMailData;

            data.ReqMailList();
            got("plane.MailPush", "NotifyMailList", true);
            data.ReadMail(1);
            got("plane.MailPush", "NotifyMailData", true);
            data.DelMail(2);
            got("plane.MailPush", "NotifyMailDel", true);
            data.AllExtract();
            data.SendCode(9, "code");

            // Mails 1 and 2 were listed and 2 was deleted, so one mail is left.
            Assert.Equal(1, manager.getMailNum());
            Assert.Equal("hello", manager.getItemByKey(1).mail.msg);
            Assert.Equal(2u, manager.getItemByKey(1).mail.gifts[0].num);
            Assert.Equal(new[] { "open 1", "delete 2" }, events);
            // AllExtract sends the ids of every mail the manager holds, here only mail 1.
            Assert.Equal(new uint[] { 1 }, ((plane.MailidListMsg)got("plane.Mail", "AllExtract")).ids);
            // SendCode is sent on the social service as a SendChat whose msg is the code.
            Assert.Equal("code", ((plane.SendChatMsg)got("plane.ReqSocialInfo", "SendChat")).msg);
        }

        [Fact]
        public void Mail_FullListDropsTheOldest_NewMailWhileReadingGoesSecond()
        {
            MailManager manager = Ctx.mInstance.mMailManager;
            int max = ExcelManager.param_Common.mail_list_max_num;

            // Adding max + 1 mails drops the oldest, id 1, and keeps the count at max.
            for (uint id = 1; id <= max + 1; ++id) manager.addOneNewMail(id, "t", "s", 0, 1);
            Assert.Equal(max, manager.getMailNum());
            Assert.Null(manager.getItemByKey(1));
            manager.readOneMail((uint)max + 1);
            manager.addOneNewMail(1000, "t", "s", 0, 1);

            // The mail being read stays at index 0, and the new mail 1000 goes right after it.
            Assert.Equal(new uint[] { (uint)max + 1, 1000 }, new[] { manager.getItemByIndex(0).getUid(), manager.getItemByIndex(1).getUid() });
        }

        [Fact]
        public void Chat_PushesIntoChatUserManager_RequestsGoOut()
        {
            string user = "{\"uid\": 8, \"account\": \"bob\", \"header_imgid\": 3, \"sex\": 1}";
            login(",\"plane.ReqSocialInfo/ReqChat\": {\"pushes\": [" + push("plane.PushSocialInfo", "NotifyReqChatResponse", "{\"data\": " + user + "}") + "]}" +
                ",\"plane.ReqSocialInfo/SendChat\": {\"pushes\": [" + push("plane.PushSocialInfo", "NotifyOnePrivateChat", "{\"sender\": {\"uid\": 7, \"account\": \"me\"}, \"rid\": 8, \"msg\": \"hi\", \"ts\": 5}") + "," +
                push("plane.PushSocialInfo", "NotifyOnePrivateChat", "{\"sender\": {\"uid\": 9, \"account\": \"eve\"}, \"rid\": 7, \"msg\": \"yo\", \"ts\": 6}") + "]}");
            ChatUserManager manager = Ctx.mInstance.mChatUserManger;
            ChatData data = Ctx.mInstance.mPlayerData.mChatData;

            data.ReqChat(8);
            got("plane.PushSocialInfo", "NotifyReqChatResponse", true);
            data.SendChat(8, "hi");
            // SendChat's script pushes two private chats, so the wait is for a second user rather
            // than for an ack.
            Assert.True(runUntil(() => manager.getUserNum() == 2));

            Assert.Equal(8u, ((plane.UidMsg)got("plane.ReqSocialInfo", "ReqChat")).uid);
            // The first chat was sent by the hero (uid 7) to 8, so it is stored under the receiver
            // 8, whose name "bob" came from the ReqChat reply.
            Assert.Equal("hi", manager.getItemByKey(8).getMsgList()[0].msg);
            Assert.Equal("bob", manager.getItemByKey(8).name);
            Assert.Equal("yo", manager.getItemByKey(9).getMsgList()[0].msg);
            // The chat from 9 to the hero opens a new user entry that stays unread while the
            // dialog shows user 8.
            Assert.False(manager.getItemByKey(9).isReaded);
            Assert.True(manager.getIsOpenChatDlg());
            Assert.Equal(8u, manager.getNowChatUser().getUid());
            Assert.Equal(new uint[] { 8, 9 }, new[] { manager.getItemByIndex(0).getUid(), manager.getItemByIndex(1).getUid() });
        }

        [Fact]
        public void SocialTeamSignInDailyTask_RequestsGoOutWithTheirMessages()
        {
            login();
            PlayerData data = Ctx.mInstance.mPlayerData;
            Ctx.mInstance.mProxyPull_GB[4] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.ITeam>("plane.Team", ServiceType.PULL);

            // The empty part between the commas is skipped, so the list sent is 3 and 4.
            data.mSocialData.ReqFocusState("3,,4");
            data.mSocialData.ChangeSign("sky");
            data.mTeamData.InviteJoinTeam("5,6");
            data.mTeamData.EnterTeam(12, "ace");
            // A second EnterTeam is expected not to go out; the server sees one.
            data.mTeamData.EnterTeam(13, "again");
            data.mSignData.reqReceiveCumulaReward(3);
            data.mSignData.reqDaySignin();
            data.mDailyTaskData.reqDailyTaskInfo();
            data.mDailyTaskData.reqGetActiveReward(40);

            Assert.Equal(new uint[] { 3, 4 }, ((plane.UidListMsg)got("plane.ReqSocialInfo", "CheckAlreadyFollowed")).uids);
            Assert.Equal("sky", ((plane.SignMsg)got("plane.ReqSocialInfo", "ChangeSign")).sign);
            Assert.Equal(new uint[] { 5, 6 }, ((plane.UidListMsg)got("plane.Team", "InviteJoinTeam")).uids);
            Assert.Equal("ace", ((plane.EnterTeamMsg)got("plane.Team", "EnterTeam")).nickname);
            Assert.Equal(3u, ((plane.ReceiveCumulaRewardIdMsg)got("plane.SignInC2S", "ReqReceiveCumulaReward")).id);
            got("plane.SignInC2S", "ReqDaySignin");
            got("plane.Task", "ReqDailyTaskInfo");
            Assert.Equal(40u, ((plane.ActiveNumMsg)got("plane.Task", "ReqGetActiveReward")).need_active_num);
            Assert.Single(mServer.ReceivedCalls, r => r.Method == "EnterTeam");
        }

        [Fact]
        public void SignInDailyTaskActivitySocial_PushesAndRepliesReachLuaAndShareData()
        {
            luaRecord("OnNotifyMonthSigninInfo", "OnNotifyDaySigninResult", "OnDailyTaskDialogDataMsg", "SetShareBtnVisible", "notifySomeMessage");
            login(",\"plane.SignInC2S/ReqDaySignin\": {\"pushes\": [" + push("plane.SignInS2C", "NotifyMonthSigninInfo", "{\"signincount\": 3}") + "," +
                push("plane.SignInS2C", "NotifyDaySigninResult", "{\"ret\": 0}") + "," +
                push("plane.TaskPush", "NotifyDailyTaskData", "{\"task_rewards\": [{\"id\": 1}]}") + "," +
                push("plane.ActivityPush", "NotifyIconState", "{\"id\": 2, \"open\": 1}") + "," +
                push("plane.PushSocialInfo", "NotifyShortLink", "{\"link\": \"http://127.0.0.1/s\"}") + "," +
                push("plane.PushSocialInfo", "NotifyPurgatoryUnlock", "{}") + "]}" +
                ",\"plane.ReqSocialInfo/ChangeAccount\": {\"reply\": {\"retcode\": 1, \"error_str\": \"taken\"}}");

            Ctx.mInstance.mPlayerData.mSignData.reqDaySignin();
            // NotifyPurgatoryUnlock is the last push in the script, so its ack comes after the
            // earlier ones have been handled.
            got("plane.PushSocialInfo", "NotifyPurgatoryUnlock", true);
            // The scripted ChangeAccount reply has retcode 1; its error_str is then expected to
            // reach Lua through notifySomeMessage.
            Ctx.mInstance.mPlayerData.mSocialData.ChangeAccount("bob");

            Assert.Equal("bob", ((plane.AccountMsg)got("plane.ReqSocialInfo", "ChangeAccount")).account);
            Assert.True(runUntil(() => luaCalls().EndsWith("notifySomeMessage:taken")));
            got("plane.ActivityPush", "NotifyIconState", true);
            got("plane.SignInS2C", "NotifyMonthSigninInfo", true);
            got("plane.TaskPush", "NotifyDailyTaskData", true);
            // Shows the order in which the sign-in, daily-task and social pushes and the
            // ChangeAccount reply reached Lua.
            Assert.Equal("OnNotifyMonthSigninInfo:3 OnNotifyDaySigninResult:0 OnDailyTaskDialogDataMsg:plane.DailyTaskDialogDataMsg SetShareBtnVisible:true notifySomeMessage:taken", luaCalls());
            Assert.Equal("http://127.0.0.1/s", Ctx.mInstance.mShareData.getShortLink());
            Assert.True(Ctx.mInstance.mShareData.getIsUnlocked());
        }

        [Fact]
        public void DailyTask_NotConnected_NoRequest()
        {
            login();
            Ctx.mInstance.mLightServer_GB.Disconnect();

            Ctx.mInstance.mPlayerData.mDailyTaskData.reqDailyTaskInfo();
            // Five frames give a queued request time to go out; none may reach the server after
            // Disconnect.
            FrameLoop.runFrames(5, 0.02f);

            Assert.DoesNotContain(mServer.ReceivedCalls, r => r.Method == "ReqDailyTaskInfo");
        }

        [Fact]
        public void MobileLogin_SignInStandInResultsLeadToServerLogin_ThenSwitchAccount()
        {
            // The flag must be set before the new Ctx is built so that ShareData's mobile service
            // is the GiantMobile object cast below.
            MacroDef.MOBILE_PLATFORM = true;
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
            ShareData share = Ctx.mInstance.mShareData;
            GiantMobile sdk = (GiantMobile)share.GAMobileService;
            luaRecord("SetBGMaskBtnVisible");
            start();

            sdk.Account = "alice";
            sdk.Login("1", "0");
            got("rpc.Login", "Login");
            sdk.Account = "bob";
            // A second sign-in under another account is expected to send SwitchAcc instead of a
            // second Login.
            sdk.Login("1", "0");

            rpc.SwitchAccMsg switched = (rpc.SwitchAccMsg)got("rpc.Login", "SwitchAcc");
            Assert.True(share.isGAMobileInitSucceed);
            Assert.Equal(new[] { "1002", "1010", "1010" }, sdk.Events.Select(e => e.Split(' ')[0]));
            Assert.Single(mServer.ReceivedCalls, r => r.Method == "Login");
            // entities_str starts with the account, the account type and the openid made from the
            // "1" passed to Login and the account. The time value that follows is not fixed, so
            // only the prefix is checked.
            Assert.StartsWith("account=bob&account_type=0&openid=1-bob&time=", switched.entities_str);
            Assert.Equal(Ctx.mInstance.mCommonData.getSign(), switched.sign);
            Assert.Equal("1-bob", share.GAMobileOpenid);
            Assert.Equal("SetBGMaskBtnVisible:false SetBGMaskBtnVisible:false", luaCalls());
        }
    }
}
