/*
 * Exercises the beginner guide end to end against a local game server started from a JSON script.
 * The helper login() points the client at that server and runs the hand-over login, and the
 * login's finish_guide value decides whether the guide starts. Tests then drive the hero with
 * heroTo and frames and check each GuideFSM state through curState(). The Lua script given to the
 * fixture keeps the FSM it receives in takeGuideFSM, and only after that can stageThreeDone and
 * enterUnknown drive it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Game.Server;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    using static TestUtil;

    /// <summary>
    /// Every class in the "Ctx" collection shares the static Ctx.mInstance, so xUnit runs them one
    /// after another rather than in parallel.
    /// </summary>
    [Collection("Ctx")]
    public class GuideTests : GameFixture
    {
        // The game's Lua side as far as the guide needs it: it drives the FSM through its wrap.
        const string LuaScript = @"
local fsm = nil
function takeGuideFSM(f) fsm = f end
function stageThreeDone() fsm:enterState(7, true) end
function enterUnknown() fsm:enterState(99, true) end
";

        public GuideTests() : base(LuaScript)
        {
        }

        /// <summary>
        /// Reads the state through the live singleton, so it always reflects the FSM of the current
        /// Ctx.mInstance.
        /// </summary>
        static GuideStateBase curState()
        {
            return Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().getCurGuideState();
        }

        /// <summary>
        /// Moves the hero straight onto the target, then runs frames(0.1f) so the game can react to
        /// the new position before the caller checks anything.
        /// </summary>
        static void heroTo(SceneEntityBase target)
        {
            Ctx.mInstance.mPlayerMgr.getHero().setPos(target.getPos());
            frames(0.1f);
        }

        // The login as the loading screen's exit starts it, against the game server that answers with finish_guide.
        void login(uint finishGuide)
        {
            // The script answers rpc.Login/Login with uid 7 and the requested finish_guide, which
            // is the only value that differs between the login tests.
            mServer = new GameServer(0, tempFile("{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"finish_guide\": " + finishGuide + "}}}}"));
            mServer.Start();
            // The ip and port settings have to be in place before init_GB so the client connects
            // to this server's port.
            Ctx.mInstance.mSystemSetting.setString("ip", "127.0.0.1");
            Ctx.mInstance.mSystemSetting.setInt("port", mServer.Port);
            Game.Login.LoginModule loginModule = Ctx.mInstance.mLoginModule as Game.Login.LoginModule;
            loginModule.mLoginNetNotify.init_GB();
            loginModule.mLoginNetNotify.loginGiant();
            // Waits until the login reply has been stored, so the guide decision has been made
            // before the caller's checks run.
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));
        }

        [Fact]
        public void LoginWithGuideFinished_DoesNotStartIt()
        {
            // With finish_guide 1 the guide stays off, DEBUG_NOTNET stays false and no scene is
            // loaded.
            login(1);
            frames(0.2f);
            Assert.False(Ctx.mInstance.mBeginnerGuideSys.isEnableGuide());
            Assert.False(MacroDef.DEBUG_NOTNET);
            Assert.True(Ctx.mInstance.mSceneSys.isSceneNoLoad());
        }

        [Fact]
        public void FirstLogin_RunsStagesOneToFive_SendsFinishGuideAndStoresIt()
        {
            // With finish_guide 0 the guide switches on by itself and the client goes offline
            // (DEBUG_NOTNET true), starting in GuideStateOne.
            login(0);
            Assert.True(runUntil(() => Ctx.mInstance.mBeginnerGuideSys.isEnableGuide()));
            Assert.True(MacroDef.DEBUG_NOTNET);
            Assert.IsType<GuideStateOne>(curState());
            frames(0.2f);                                                   // the battle scene loads, the hero enters the offline world
            Assert.True(Ctx.mInstance.mSceneSys.isSceneLoaded());
            Assert.NotNull(Ctx.mInstance.mPlayerMgr.getHero());

            Ctx.mInstance.mPlayerData.mHeroData.moveForwardByOrient(new Vector2(1, 0));   // stage one: the first move starts its 5 s
            // Each wait is a little longer than a stage's timer, so the next state is already in
            // place when it is checked.
            frames(5.1f);
            Assert.IsType<GuideStateInterval>(curState());
            frames(2.1f);
            Assert.IsType<GuideStateTwo>(curState());

            heroTo(Ctx.mInstance.mPlayerMgr.getEntityByThisId(findEnemyThisId()));          // stage two: beat the enemy ahead
            // Beating the stage-two enemy has to add exactly 25000 to the guide's hit-plane score.
            Assert.Equal(25000u, Ctx.mInstance.mBeginnerGuideSys.getHitPlaneScore());
            frames(2.1f);
            Assert.IsType<GuideStateThree>(curState());

            // The FSM must reach Lua before stageThreeDone, because that function calls enterState
            // on whatever takeGuideFSM stored.
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("takeGuideFSM", Ctx.mInstance.mBeginnerGuideSys.getGuideFSM());
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("stageThreeDone");     // stage three is Lua's
            frames(2.1f);
            Assert.IsType<GuideStateFour>(curState());

            // Visits each enemy in turn until findEnemyThisId returns 0, which means none are
            // left.
            for (uint thisId; (thisId = findEnemyThisId()) != 0; ) heroTo(Ctx.mInstance.mPlayerMgr.getEntityByThisId(thisId));
            frames(2.1f);
            Assert.IsType<GuideStateFive>(curState());

            MeteStone stone = Ctx.mInstance.mMeteStoneMgr.getEntityByIndex(0) as MeteStone;
            stone.setLeftHitNum(40);
            heroTo(stone);                                                  // 31 planes are too few: the hero dies and respawns with the 9 hits left + 1
            Assert.Equal(9, stone.getLeftHitNum());
            frames(2.1f);
            heroTo(stone);
            // Finishing stage five sends FinishGuide to plane.ReqSocialInfo, stores BeginnerGuide
            // = 1, turns the guide off and brings the client back online.
            Assert.True(runUntil(() => mServer.ReceivedCalls.Exists(c => c.Service == "plane.ReqSocialInfo" && c.Method == "FinishGuide")));
            Assert.Equal(1, Ctx.mInstance.mSystemSetting.getInt("BeginnerGuide"));
            Assert.False(Ctx.mInstance.mBeginnerGuideSys.isEnableGuide());
            Assert.False(MacroDef.DEBUG_NOTNET);
        }

        /// <summary>
        /// Returns the thisId of the first entity whose type is ePlayerOtherChild, and 0 when there
        /// is none, which is the value the loop above stops on.
        /// </summary>
        uint findEnemyThisId()
        {
            for (int i = 0; i < Ctx.mInstance.mPlayerMgr.getEntityCount(); ++i)
            {
                SceneEntityBase entity = Ctx.mInstance.mPlayerMgr.getEntityByIndex(i);
                if (entity.getEntityType() == EntityType.ePlayerOtherChild) return entity.getThisId();
            }
            return 0;
        }

        [Fact]
        public void Lua_DrivesFSMThroughItsWrap_UnknownIdRefused()
        {
            GuideFSM fsm = Ctx.mInstance.mBeginnerGuideSys.getGuideFSM();
            // Enters stage one directly, so this test needs neither a login nor a server.
            fsm.enterState((int)GuideStateId.eGuideStateOne);
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("takeGuideFSM", fsm);
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("stageThreeDone");
            GuideStateBase interval = fsm.getCurGuideState();
            // From stage one, the id 7 sent by stageThreeDone leads to GuideStateInterval.
            Assert.IsType<GuideStateInterval>(interval);

            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("enterUnknown");
            // An unknown id (99) is refused, and the FSM keeps the very same state object.
            Assert.Same(interval, fsm.getCurGuideState());
        }

        [Fact]
        public void DisablingGuide_ReturnsToNetworkGameAndLoginMusic()
        {
            Ctx.mInstance.mBeginnerGuideSys.setIsEnableGuide(true);
            frames(0.2f);
            // While the guide is on, the local Server singleton exists.
            Assert.True(Singleton<Server>.isValid());

            Ctx.mInstance.mBeginnerGuideSys.setIsEnableGuide(false);

            Assert.False(MacroDef.DEBUG_NOTNET);
            Assert.False(Singleton<Server>.isValid());
            // Turning the guide off tears that singleton down, restores network mode, marks the
            // guide as done and plays the login music.
            Assert.Equal(1, Ctx.mInstance.mSystemSetting.getInt("BeginnerGuide"));
            Assert.Contains(Ctx.mInstance.mSoundMgr.mPlayingDic.Keys, param => param.mPath == "Sound/Music/Login.mp3");
        }
    }
}
