/*
 * Binds battle pushes from the server to scene changes. init_GB creates the push proxy in slot 1
 * and registers four handlers. Each handler does nothing while network handling is stopped;
 * otherwise it applies the message and answers the same method name with one shared empty message.
 * addPlayer is also called from GameModule on level load, so players come both from the room list
 * and from AOI pushes.
 */
using SDK.Lib;
using UnityEngine;
using ProtoBuf;
using GameBox.Service.GiantLightServer;

namespace Game.Game
{
    /// <summary>
    /// 战斗里的网络通知：战斗推送（plane.PlanePush）注册在推送代理的 1 号，处理过的推送回一个空消息
    /// </summary>
    public class GameNetNotify
    {
        /// <summary>
        /// A single empty reply reused for every answer.
        /// </summary>
        private rpc.EmptyMsg emptyMsg = new rpc.EmptyMsg();

        public void init_GB()
        {
            Ctx.mInstance.mProxyPush_GB[1] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IPlanePush>("plane.PlanePush", ServiceType.PUSH);
            Ctx.mInstance.mProxyPush_GB[1].Register("PlayerStopOrMove", OnPlayerStopOrMove);
            Ctx.mInstance.mProxyPush_GB[1].Register("BackHallOK", OnBackHallOK);
            Ctx.mInstance.mProxyPush_GB[1].Register("AddOneAOIPlayer", OnAddOneAOIPlayer);
            Ctx.mInstance.mProxyPush_GB[1].Register("DelOneAOIPlayer", OnDelOneAOIPlayer);
        }

        // 停止：丢掉还没走的移动；开始移动：转到消息的角度（百分之一度）
        public void OnStopOrMove(plane.StopOrMoveBeginBcMsg msg)
        {
            // Pushes for ids with no entity, or for entities that are not BeingEntity, are
            // ignored.
            BeingEntity being = Ctx.mInstance.mPlayerMgr.getEntityByThisId(msg.ms_and_id.id) as BeingEntity;
            if (being != null)
            {
                if (msg.info.is_stop)
                {
                    being.mMovement.moves.Clear();
                }
                else
                {
                    // The rotation is about the z axis. An angle of 9000 gives 90 degrees.
                    being.setRotate(Quaternion.Euler(0, 0, msg.info.angle / 100f));
                }
            }
        }

        // 房间里的一个玩家进场景：自己（mMyInfo）是主角，别人是 PlayerOtherChild；名字和飞机皮肤（skin 表的 id）取自 info。
        // 位置同 setRoomInfo 的读法：xy 低 16 位是 y，高 16 位是 x，都带符号，单位百分之一（同 TeamCmdHandle 的 xy1）
        public void addPlayer(plane.AOIPlayerInfo info)
        {
            plane.AOIPlayerInfo myInfo = Ctx.mInstance.mPlayerData.mHeroData.mMyInfo;
            // An id that matches mMyInfo gives PlayerMain. When mMyInfo is null, every player
            // becomes a PlayerOtherChild.
            Player player = (null != myInfo && myInfo.id == info.id) ? (Player)new PlayerMain() : new PlayerOtherChild();
            player.setThisId(info.id);
            player.setName(info.name);
            player.mPlaneIndex = info.skinid;
            // For example, xy 0x0190FF38 gives x = 0x0190 = 400 → 4.0 and y = (short)0xFF38 = -200
            // → -2.0.
            player.setPos(new Vector3((short)(info.xy >> 16) / 100.0f, (short)(info.xy & 0xFFFF) / 100.0f, 0));
            player.init();
        }

        private void OnPlayerStopOrMove(string methodName, IExtensible obj)
        {
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                OnStopOrMove(obj as plane.StopOrMoveBeginBcMsg);
                // The reply is sent only when the push was handled. While isStopNetHandle is set,
                // a push is neither applied nor answered.
                Ctx.mInstance.mProxyPush_GB[1].Call(methodName, emptyMsg);
            }
        }

        private void OnBackHallOK(string methodName, IExtensible obj)
        {
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mShareData.notifyBackHall();
                Ctx.mInstance.mProxyPush_GB[1].Call(methodName, emptyMsg);
            }
        }

        private void OnAddOneAOIPlayer(string methodName, IExtensible obj)
        {
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                addPlayer(obj as plane.AOIPlayerInfo);
                Ctx.mInstance.mProxyPush_GB[1].Call(methodName, emptyMsg);
            }
        }

        private void OnDelOneAOIPlayer(string methodName, IExtensible obj)
        {
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // If no entity exists for the uid, nothing is deleted, but the reply still goes
                // out.
                SceneEntityBase player = Ctx.mInstance.mPlayerMgr.getEntityByThisId((obj as plane.UidMsg).uid);
                if (null != player)
                {
                    player.deleteObject();
                }
                Ctx.mInstance.mProxyPush_GB[1].Call(methodName, emptyMsg);
            }
        }
    }
}
