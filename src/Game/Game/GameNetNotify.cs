using SDK.Lib;
using UnityEngine;

namespace Game.Game
{
    /// <summary>
    /// 战斗里的网络通知
    /// </summary>
    public class GameNetNotify
    {
        // 停止：丢掉还没走的移动；开始移动：转到消息的角度（百分之一度）
        public void OnStopOrMove(plane.StopOrMoveBeginBcMsg msg)
        {
            BeingEntity being = Ctx.mInstance.mPlayerMgr.getEntityByThisId(msg.ms_and_id.id) as BeingEntity;
            if (being != null)
            {
                if (msg.info.is_stop)
                {
                    being.mMovement.moves.Clear();
                }
                else
                {
                    being.setRotate(Quaternion.Euler(0, 0, msg.info.angle / 100f));
                }
            }
        }
    }
}
