/*
 * Checks the Lua binding layer on a freshly initialised Ctx. Scripts create bound C# classes, read
 * and write their fields and call their methods, and LuaSystem forwards calls from C# to Lua
 * globals. Argument and type errors become Lua errors that pcall can catch, while an error outside
 * pcall becomes a LuaException in C#. Failing or missing Lua functions do not stop the C# caller.
 * Other tests cover the entry script named by the luaEntry setting, a script that drives a
 * logged-in client, and adding and removing Lua command handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using SDK.Lib;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class LuaTests
    {
        LuaState L;

        /// <summary>
        /// Each test gets a new Ctx, and with it a new Lua state, so globals defined in one test
        /// never reach another.
        /// </summary>
        public LuaTests()
        {
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
            L = Ctx.mInstance.mLuaSystem.mLuaState;
        }

        [Fact]
        public void Script_UsesBoundClasses()
        {
            object[] r = L.DoString(@"
                local s = _shop_client_._skinchild_.New()
                s.ID = 7 s.Name = '机翼'
                local o = plane.OneRewardObjInfo.New()
                o.num = 3
                local m = SDK.Lib.DelayPriorityHandleMgrBase.New()
                local p = SDK.Lib.PackData.New()
                local item = p:addObjectById(1002, 77)
                local t = SDK.Lib.TeamData.New()
                return s.ID, s.Name, tostring(s), o.num + 1, m:getDebugUniqueId() == m:getDebugUniqueId(), s.Hot,
                    p:getObjectNameByBaseId(1002), item:getName(), item:getBaseId(), rawequal(p:getObjectByThisId(77), item), tostring(t)");
            // Lua numbers come back to C# as doubles (7 becomes 7.0), tostring on a bound object
            // gives its type name, an unset string field reads as "", and an object added under
            // thisId 77 is found again as the same Lua value.
            Assert.Equal(new object[] { 7.0, "机翼", "_shop_client_._skinchild_", 4.0, true, "", "红色飞机", "红色飞机", 1002.0, true, "SDK.Lib.TeamData" }, r);
            LuaFunction f = (LuaFunction)L.DoString(@"return function(pd)
                pd.mCanReqMaidData = false
                return pd.mPackData:getObjectNameByBaseId(1001), pd.mCanReqMaidData, pcall(function() pd.mCanReqMaidData = 1 end) end")[0];
            r = f.Call(Ctx.mInstance.mPlayerData);
            // Setting the bool field to a number fails inside pcall with "bad argument #2", and
            // the field keeps the false written just before.
            Assert.Equal(new object[] { "蓝色飞机", false, false }, r[..3]);
            Assert.EndsWith("bad argument #2 (boolean expected, got number)", (string)r[3]);
            Assert.False(Ctx.mInstance.mPlayerData.mCanReqMaidData);
        }

        [Fact]
        public void Script_ArgumentErrors_AreCatchableLuaErrors()
        {
            // Each pcall provokes one kind of error: an extra argument, a string put into a number
            // field, an argument to a constructor that takes none, a self of the wrong type, and a
            // read of a field that does not exist.
            object[] r = L.DoString(@"
                local m = SDK.Lib.DelayPriorityHandleMgrBase.New()
                local s = _shop_client_._skinchild_.New()
                local ok1, e1 = pcall(m.getDebugUniqueId, m, 1)
                local ok2, e2 = pcall(function() s.ID = 'x' end)
                local ok3, e3 = pcall(_shop_client_._skinchild_.New, 1)
                local ok4, e4 = pcall(SDK.Lib.NetModuleDispHandle.handleMsg, m, nil)
                local ok5 = pcall(function() return s.nothing end)
                return ok1, e1, ok2, e2, ok3, e3, ok4, e4, ok5, s.ID");
            Assert.Equal(false, r[0]);
            Assert.Contains("arguments", (string)r[1]);
            Assert.Equal(false, r[2]);
            Assert.Contains("number expected, got string", (string)r[3]);
            Assert.Equal(false, r[4]);
            Assert.Equal("invalid arguments to ctor method: _shop_client_._skinchild_.New", r[5]);
            Assert.Equal(false, r[6]);
            Assert.Contains("SDK.Lib.NetModuleDispHandle expected", (string)r[7]);
            Assert.Equal(false, r[8]);
            // The failed assignment of 'x' left ID at its default of 0.
            Assert.Equal(0.0, r[9]);
            // error() outside pcall reaches C# as LuaException, and the state still runs code
            // afterwards.
            Assert.Throws<LuaException>(() => L.DoString("error('boom')"));
            Assert.Equal(new object[] { 2.0 }, L.DoString("return 1 + 1"));
        }

        [Fact]
        public void LuaSystem_ForwardsCallsToLuaGlobals()
        {
            // rec replaces each named global with a recorder that stores the name, the argument
            // count from select('#', ...) and the arguments themselves, so nil arguments still
            // count.
            L.DoString(@"calls = {}
                local function rec(name) _G[name] = function(...) calls[#calls + 1] = { name, select('#', ...), ... } end end
                for _, n in ipairs({ 'OnEnterTeam', 'NotifyPlayerInGame', 'openForm', 'setIsEnableGuide', 'onAddOneSkin', 'addObjectByItem' }) do rec(n) end");
            _shop_client_._skinchild_ item = new _shop_client_._skinchild_ { ID = 9 };
            List<plane.OneRewardObjInfo> list = new List<plane.OneRewardObjInfo> { new plane.OneRewardObjInfo { id = 5 } };
            LuaSystem lua = Ctx.mInstance.mLuaSystem;
            lua.receiveToLua_KBE("OnEnterTeam", "队伍", 3u, 12345678901UL, list);
            // A null argument array reaches Lua as a call with no arguments, so the count recorded
            // for it is 0.
            lua.receiveToLua_KBE("NotifyPlayerInGame", null);
            lua.openForm(10004);
            lua.setIsEnableGuide(true);
            // The array's elements are spread into three arguments, so the null in the middle
            // arrives as nil and the count is 3.
            lua.onAddOneSkin(new object[] { item, null, 1.5f });
            lua.addObjectByItem(item);
            object[] r = L.DoString(@"local c = calls
                return #c, c[1][1], c[1][2], c[1][3], c[1][4], c[1][5], c[1][6].Count, c[1][6][0].id, math.type(c[1][4]),
                    c[2][2], c[3][3], c[4][3], c[5][2], c[5][3].ID, c[5][4], c[5][5], rawequal(c[5][3], c[6][3])");
            // The uint 3 arrives as a Lua integer, the List keeps its C# Count and 0-based
            // indexing, and the same C# item sent twice gives the same Lua value both times
            // (rawequal is true).
            Assert.Equal(new object[] { 6.0, "OnEnterTeam", 4.0, "队伍", 3.0, 12345678901.0, 1.0, 5.0, "integer",
                0.0, 10004.0, true, 3.0, 9.0, null, 1.5, true }, r);
        }

        [Fact]
        public void LuaSystem_MissingOrFailingLuaFunction_DoesNotStopTheCaller()
        {
            // One Lua function that raises an error and one global that does not exist. Neither
            // may throw into C#, and the state must still work afterwards.
            L.DoString("function OnSwitchAcc() error('bad script') end");
            Ctx.mInstance.mLuaSystem.OnSwitchAcc();
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("noSuchFunction", 1);
            Ctx.mInstance.mLuaSystem.gcCollect();
            Assert.Equal(new object[] { 3.0 }, L.DoString("return 1 + 2"));
        }

        [Fact]
        public void LuaSystem_RunsEntryScriptNamedBySetting()
        {
            // A GUID in the name gives each run its own file. Its script sets entryRan only if the
            // bindings were already registered when it ran.
            string file = Path.Combine(Path.GetTempPath(), "lua-entry-" + Guid.NewGuid().ToString("N") + ".lua");
            File.WriteAllText(file, "entryRan = SDK.Lib.LoggerTool ~= nil");
            PlayerPrefs.SetString("luaEntry", file);
            // The setting and the file are removed in finally, even if init throws, so no later
            // Ctx picks up this entry script.
            try
            {
                Ctx.mInstance = new Ctx();
                Ctx.mInstance.init();
            }
            finally
            {
                PlayerPrefs.DeleteKey("luaEntry");
                File.Delete(file);
            }
            Assert.Equal(new object[] { true }, Ctx.mInstance.mLuaSystem.mLuaState.DoString("return entryRan"));
        }

        // The game's scripts through Ctx.mInstance: the guide from stage three to its end, money, sound, BackHall.
        [Fact]
        public void Script_DrivesLiveObjectsThroughCtx()
        {
            UnityEngine.Internal.FrameLoop.reset();
            // Clearing PlayerPrefs.filePath and initialising the sound engine come first because
            // AppRoot and the music checks below depend on them.
            PlayerPrefs.filePath = null;
            AkSoundEngine.Init();
            string script = Path.GetTempFileName();
            // finish_guide 0 starts the guide, and the login also triggers a money push.
            File.WriteAllText(script, "{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"finish_guide\": 0}, \"pushes\": " +
                "[{\"service\": \"plane.ObjectPush\", \"method\": \"NotifyAllMoneyInfo\", \"message\": {\"money\": 120, \"ticket\": 5, \"plastic\": 9}}]}}}");
            using GameServer server = new GameServer(0, script);
            // The server is built from the script just before this line, and the file is not
            // needed after that.
            File.Delete(script);
            server.Start();
            new GameObject("AppRoot").AddComponent<AppRoot>();
            Ctx.mInstance.mSystemSetting.setString("ip", "127.0.0.1");
            Ctx.mInstance.mSystemSetting.setInt("port", server.Port);
            LuaState lua = Ctx.mInstance.mLuaSystem.mLuaState;
            // enterState walks the guide from stage one to the end in Lua. OnNotifyAllMoneyInfo
            // reads money, mutes music, provokes a bad argument, keeps the login reply and asks to
            // go back to the hall.
            lua.DoString(@"local ctx = SDK.Lib.Ctx.mInstance
                local guide = ctx.mBeginnerGuideSys
                function enterState(id)
                    if id == 1 then guide:nextGuide(1)
                    elseif id == 2 then guide:getGuideFSM():enterState(3, true)
                    elseif id == 3 then guide:getGuideFSM():enterState(6, true) end
                end
                function OnNotifyAllMoneyInfo()
                    local hero = ctx.mPlayerData.mHeroData
                    money = { hero:getMoney(), hero:getTicket(), hero:getPlastic() }
                    AudioStudio.AudioSetting.MusicCtrl(false)
                    badArg = select(2, pcall(guide.nextGuide, guide, {}))
                    login = ctx.mShareData:getLoginResult()
                    ctx.mShareData:BackHall()
                end");

            Assert.True(TestUtil.runUntil(() => server.ReceivedCalls.Exists(c => c.Service == "plane.ReqSocialInfo" && c.Method == "FinishGuide")));
            Assert.False(Ctx.mInstance.mBeginnerGuideSys.isEnableGuide());
            Assert.Equal(new object[] { 120.0, 5.0, 9.0, "bad argument #2 (number expected, got table)" }, lua.DoString("return money[1], money[2], money[3], badArg"));
            // The login result's enum NONE arrives in Lua as the number 0.
            Assert.Equal(new object[] { 7.0, 0.0 }, lua.DoString("return login.uid, login.result"));
            // MusicCtrl(false) set the Music_Volume RTPC to 0. The next line turns music back on.
            Assert.Equal(0f, AkSoundEngine.RTPCs[(null, AkSoundEngine.GetIDFromString("Music_Volume"))]);
            AudioStudio.AudioSetting.MusicCtrl(true);
            Assert.NotNull(server.WaitFor("plane.Plane", "BackHall"));
        }

        [Fact]
        public void NetModuleDispHandle_LuaHandlerAddedCalledAndRemoved()
        {
            // The same handler is added twice for command 5. Lua returns the handler object and a
            // closure that removes it.
            object[] r = L.DoString(@"got = {}
                local h = SDK.Lib.NetModuleDispHandle.New()
                local function f(info, id) got[#got + 1] = info end
                h:addCmdHandle(5, nil, f)
                h:addCmdHandle(5, nil, f)
                return h, function() h:removeCmdHandle(5, nil, f) end");
            NetModuleDispHandle handle = (NetModuleDispHandle)r[0];
            CmdDispInfo info = new CmdDispInfo { byCmd = 5 };
            handle.handleMsg(info);
            // A message with command 6 has no handler and must leave got unchanged.
            handle.handleMsg(new CmdDispInfo { byCmd = 6 });
            ((LuaFunction)r[1]).Call();
            handle.handleMsg(info);
            object[] got = L.DoString("return #got, got[1]");
            // After two adds, one message for command 5 and a removal, exactly one call was
            // recorded, so the duplicate add did not register a second handler. The recorded value
            // is the very CmdDispInfo that C# passed in.
            Assert.Equal(1.0, got[0]);
            Assert.Same(info, got[1]);
        }
    }
}
