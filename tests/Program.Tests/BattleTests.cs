/*
 * Runs the battle client against a scripted local game server and checks the results. Each test
 * taps the joystick through its uGUI drag handlers or pushes protobuf messages on plane.PlanePush
 * or plane.TeamPush. It then runs frames and inspects entities, UI forms and Lua globals.
 * enterRoom logs in and enters a room whose scripted reply pushes set the starting players. push
 * waits for the client's acknowledgement, so every assertion after it sees the handled message.
 * The guide tests skip the server and enable the beginner guide instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Game.Server;
using Game.UI;
using SDK.Lib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    using static TestUtil;

    /// <summary>
    /// Tests in one xUnit collection never run in parallel; the classes here all replace or reuse
    /// the static Ctx.mInstance, so they must run one after another.
    /// </summary>
    [Collection("Ctx")]
    public class BattleTests : GameFixture
    {
        /// <summary>
        /// The Lua chunk given to the fixture defines a backHall counter that NotifyBackHall raises
        /// by one. BackHallOK_ClosesJoystickAndTellsLua reads the counter back to prove the client
        /// called it.
        /// </summary>
        public BattleTests() : base("backHall = 0 function NotifyBackHall() backHall = backHall + 1 end")
        {
        }

        // What uGUI's event system does on the stick: a drag from the press to position, or the release that ends it.
        static void drag(Vector2 position, bool release = false)
        {
            // The stick child only exists while the joystick form is open; a closed form makes the
            // cast yield null and the lookup fails.
            UIJoyStick form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIJoyStick) as UIJoyStick;
            GameObject stick = UtilApi.TransFindChildByPObjAndPath(form.mGuiWin.mUiRoot, "JoyStick");
            Assert.True(stick.activeSelf);
            // The drag offset is measured from a fixed press point of (100, 100). For example,
            // drag(new Vector2(30, 5)) delivers a pointer at (130, 105).
            PointerEventData eventData = new PointerEventData(null) { pressPosition = new Vector2(100, 100), position = new Vector2(100, 100) + position };
            if (release) stick.GetComponent<IEndDragHandler>().OnEndDrag(eventData);
            else stick.GetComponent<IDragHandler>().OnDrag(eventData);
        }

        // A push of the match (plane.PlanePush), handled once the client has acknowledged it.
        void push(string method, ProtoBuf.IExtensible message)
        {
            // Acknowledgements for this method are counted before the push, so the wait needs a
            // new ack; sending the same method twice (PlayerStopOrMove) still waits for the
            // second.
            int acks = mServer.ReceivedCalls.Count(r => r.Method == method && r.IsAck);
            mServer.Push("plane.PlanePush", method, message);
            Assert.True(runUntil(() => mServer.ReceivedCalls.Count(r => r.Method == method && r.IsAck) > acks), method);
        }

        // The login that the loading screen starts when it hands over (here at once), then the EnterRoom that Lua sends through ShareData.openAskUrl
        // (LoginNetNotify.enterRoom takes one call in 3 s of clock time): the room of players 7 (the hero, at 3, -2) and 8 (at 10, 0), then any AOI pushes
        // given (JSON, each with a leading comma) that come while the scene loads; the level loads.
        void enterRoom(string pushesWhileLoading = "")
        {
            // xy packs x into the high 16 bits and a signed y into the low 16 bits, in hundredths.
            // 300 << 16 | 0xFF38 gives x = 300 and y = 0xFF38 read as signed, which is -200, so
            // the hero stands at (3, -2). 1000 << 16 puts player 8 at (10, 0).
            mServer = new GameServer(0, tempFile("{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"finish_guide\": 1}}, " +
                "\"plane.Plane/EnterRoom\": {\"pushes\": [{\"service\": \"plane.TeamPush\", \"method\": \"NotifyEnterRoomResponse\", \"message\": " +
                "{\"id\": 7, \"players\": [{\"id\": 7, \"name\": \"ace\", \"skinid\": 1, \"xy\": " + (300 << 16 | 0xFF38) + "}, {\"id\": 8, \"xy\": " + (1000 << 16) + "}]}}" + pushesWhileLoading + "]}}}"));
            mServer.Start();
            Ctx.mInstance.mSystemSetting.setString("ip", "127.0.0.1");
            // Port 0 is handed to the server, so the port it actually reports is what the client
            // is told to connect to.
            Ctx.mInstance.mSystemSetting.setInt("port", mServer.Port);
            Ctx.mInstance.mUiMgr.exitForm(UIFormId.eUIGameLoadingPanel);
            Assert.True(runUntil(() => Ctx.mInstance.mShareData.getLoginResult() != null));
            // The room request is only sent once a login result is stored, which is why the wait
            // above comes first.
            Ctx.mInstance.mShareData.openAskUrl();
            Assert.True(runUntil(() => Ctx.mInstance.mPlayerMgr.getHero() != null));
        }

        [Fact]
        public void Guide_DragOnStickMovesHeroAndStartsStageOne_ReleaseStopsIt()
        {
            Ctx.mInstance.mBeginnerGuideSys.setIsEnableGuide(true);
            // The guide world is built during these first frames; getHero is read only afterwards.
            frames(0.2f);
            PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero();
            Vector3 start = hero.getPos();

            drag(new Vector2(30, 5));
            frames(0.1f);
            Assert.True(hero.getPos().x > start.x);
            // With the guide on, the 5-pixel vertical part of the drag is expected to leave y
            // unchanged to 4 decimal places while x grows.
            Assert.Equal(start.y, hero.getPos().y, 4);

            Vector3 moved = hero.getPos();
            drag(new Vector2(30, 5));
            drag(new Vector2(30, 5), true);
            frames(0.1f);
            // After the release the hero must hold the position it reached on the last drag.
            Assert.Equal(moved, hero.getPos());
            frames(5.1f);
            // About five seconds after the first move, the guide FSM is expected to be in its
            // interval state.
            Assert.IsType<GuideStateInterval>(Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().getCurGuideState());
        }

        [Fact]
        public void Online_RoomPlayersAppear_StickSendsMoveAndStop_PushesTurnStopAddAndRemovePlayers()
        {
            enterRoom(", {\"service\": \"plane.PlanePush\", \"method\": \"AddOneAOIPlayer\", \"message\": {\"id\": 32}}");
            // Player 32 comes from a push sent while the level loads, so the wait allows it to be
            // handled after getHero is set.
            Assert.True(runUntil(() => Ctx.mInstance.mPlayerMgr.getEntityByThisId(32) != null));     // the push may be handled just after the load, over the socket
            PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero();
            BeingEntity other = Ctx.mInstance.mPlayerMgr.getEntityByThisId(8) as PlayerOtherChild;
            Assert.Equal(7u, hero.getThisId());
            Assert.Equal(new Vector3(3, -2, 0), hero.getPos());
            Assert.Equal(new Vector3(10, 0, 0), other.getPos());

            drag(new Vector2(-30, 0));
            // Movement goes out as a StopMove call carrying MoveInfo; the first one, for the drag,
            // has is_stop false.
            Assert.True(runUntil(() => mServer.WaitFor("plane.Plane", "StopMove", false, 0) != null));
            Assert.False(((plane.MoveInfo)mServer.WaitFor("plane.Plane", "StopMove").Message).is_stop);
            drag(new Vector2(-30, 0), true);
            // The release adds a second StopMove, this time with is_stop true.
            Assert.True(runUntil(() => mServer.ReceivedCalls.Count(r => r.Method == "StopMove") == 2));
            Assert.True(((plane.MoveInfo)mServer.ReceivedCalls.Last(r => r.Method == "StopMove").Message).is_stop);

            // An angle of 9000 means 90 degrees, so player 8 turns to Quaternion.Euler(0, 0, 90).
            push("PlayerStopOrMove", new plane.StopOrMoveBeginBcMsg { ms_and_id = new plane.MsAndId { id = 8 }, info = new plane.MoveInfo { angle = 9000 } });
            Assert.Equal(Quaternion.Euler(0, 0, 90), other.getRotate());
            for (int i = 0; i < 100; ++i) other.mMovement.moves.Enqueue(new MoveCacheItem { teamPos = other.getPos() });    // moves for the coming frames: the stop drops them
            push("PlayerStopOrMove", new plane.StopOrMoveBeginBcMsg { ms_and_id = new plane.MsAndId { id = 8 }, info = new plane.MoveInfo { is_stop = true } });
            Assert.Equal(0, other.mMovement.moves.Count());

            // 5 << 16 gives x = 5 hundredths and y = 0, so player 9 appears at (0.05, 0, 0).
            push("AddOneAOIPlayer", new plane.AOIPlayerInfo { id = 9, xy = 5 << 16 });
            Assert.Equal(new Vector3(0.05f, 0, 0), Ctx.mInstance.mPlayerMgr.getEntityByThisId(9).getPos());
            push("DelOneAOIPlayer", new plane.UidMsg { uid = 8 });
            Assert.Null(Ctx.mInstance.mPlayerMgr.getEntityByThisId(8));
            // The room started with 7 and 8, and 32 and 9 were added; with 8 removed, 7, 32 and 9
            // are left, which is 3 entities.
            Assert.Equal(3, Ctx.mInstance.mPlayerMgr.getEntityCount());
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void Online_StopOrMoveForUnknownId_ChangesNothing()
        {
            enterRoom();
            Quaternion rotate = Ctx.mInstance.mPlayerMgr.getEntityByThisId(8).getRotate();

            // No entity has id 99, so the push must be acknowledged without throwing, turning
            // anyone or adding an entity.
            push("PlayerStopOrMove", new plane.StopOrMoveBeginBcMsg { ms_and_id = new plane.MsAndId { id = 99 }, info = new plane.MoveInfo { angle = 9000 } });

            Assert.Equal(rotate, Ctx.mInstance.mPlayerMgr.getEntityByThisId(8).getRotate());
            // Only the room's players 7 and 8 exist.
            Assert.Equal(2, Ctx.mInstance.mPlayerMgr.getEntityCount());
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void BackHallOK_ClosesJoystickAndTellsLua()
        {
            enterRoom();

            push("BackHallOK", new rpc.EmptyMsg());

            // After BackHallOK the joystick form is closed, so getForm returns null.
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIJoyStick));
            Assert.Equal(1, Convert.ToInt32(Ctx.mInstance.mLuaSystem.mLuaState.DoString("return backHall")[0]));
        }

        [Fact]
        public void SecondRoomAfterBackHall_HasOnlyItsOwnPlayers_AndTheStick()
        {
            enterRoom();
            PlayerMain firstHero = Ctx.mInstance.mPlayerMgr.getHero();
            push("BackHallOK", new rpc.EmptyMsg());

            // The second room arrives as a bare push with no EnterRoom request. It lists players 7
            // and 9 only, so player 8 from the first room must be gone.
            mServer.Push("plane.TeamPush", "NotifyEnterRoomResponse", new plane.EnterRoomResponse { id = 7, players = { new plane.AOIPlayerInfo { id = 7 }, new plane.AOIPlayerInfo { id = 9 } } });
            Assert.True(runUntil(() => Ctx.mInstance.mPlayerMgr.getEntityByThisId(9) != null));

            Assert.Equal(2, Ctx.mInstance.mPlayerMgr.getEntityCount());
            Assert.Null(Ctx.mInstance.mPlayerMgr.getEntityByThisId(8));
            Assert.Same(Ctx.mInstance.mPlayerMgr.getEntityByThisId(7), Ctx.mInstance.mPlayerMgr.getHero());
            // The hero is rebuilt for the new room, not carried over from the first.
            Assert.NotSame(firstHero, Ctx.mInstance.mPlayerMgr.getHero());
            // The stick must be open again and must drive the new hero without logging a frame
            // exception.
            drag(new Vector2(30, 0));
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void TeamEnterRoom_MemberNameWithoutSpace_GetsTheTeamTag()
        {
            enterRoom();
            PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero();

            // Team 5 contains only the hero, 7.
            mServer.Push("plane.TeamPush", "NotifyTeamEnterRoom", new plane.TeamEnterRoomResponse { teamid = 5, members = { 7 } });

            Assert.True(runUntil(() => mServer.WaitFor("plane.TeamPush", "NotifyTeamEnterRoom", true, 0) != null));
            // The team tag is colour markup put in front of the name "ace" from the room reply,
            // with a single space before the name.
            Assert.EndsWith("]</color> ace", hero.getName());
            Assert.Equal(20002u, hero.mBulletIndex);
        }

        [Fact]
        public void GuideWorld_HeroAndSnowBlocksHaveViewsAtTheirPositions()
        {
            Ctx.mInstance.mBeginnerGuideSys.setIsEnableGuide(true);
            frames(0.2f);
            Vector3 heroPos = new Vector3(2, 1, 0);
            Ctx.mInstance.mPlayerMgr.getHero().setPos(heroPos);
            // The server world places a snow block at distance 4 from the hero.
            Singleton<Server>.getSingleton().mServerWorld.addSnowBlock(4);

            Assert.Equal(heroPos, GameObject.Find("PlayerMainPlace(Clone)").transform.position);
            // The snow block's view is checked by distance from the hero, not by direction.
            Vector3 snowPos = GameObject.Find("SnowBlock(Clone)").transform.position - heroPos;
            Assert.Equal(4f, snowPos.magnitude, 3);
        }
    }
}
