/*
 * Owns a repeating timer that re-enables camera movement while a living hero exists, and a queue
 * of saved Vector3 positions handed out oldest first. The timer is built and bound to OnCameraTick
 * in the constructor. startCameraTimer and stopCameraTimer control it, and dispose stops it and
 * empties the queue.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class CameraData
    {
        //相机timer
        public TimerItemBase mCameraTimer = null;
        //位置备份
        MQueue<Vector3> moves = null;

        public CameraData()
        {
            moves = new MQueue<Vector3>();
            mCameraTimer = new TimerItemBase();
            // Interval of 0.5, set to repeat without end until stopTimer is called.
            mCameraTimer.mInternal = 0.5f;
            mCameraTimer.mIsContinuous = true;
            mCameraTimer.mIsInfineLoop = true;
            mCameraTimer.setFuncObject(new MEventDispatchAction<TimerItemBase>(OnCameraTick));
        }

        public void init()
        {
        }

        public void dispose()
        {
            mCameraTimer.stopTimer();
            moves.Clear();
        }

        void OnCameraTick(TimerItemBase e, uint uniqueId)
        {
            // Nothing happens while there is no hero or the hero is dead, so the camera stays
            // stopped in those cases.
            if (Ctx.mInstance.mPlayerMgr.getHero() != null && !Ctx.mInstance.mPlayerMgr.getHero().getIsDead())
            {
                Ctx.mInstance.mCamSys.getCameraController().setIsStopMoveCamera(false);
            }
        }

        public void startCameraTimer()
        {
            mCameraTimer.reset();
            mCameraTimer.startTimer();
        }

        //关闭相机Timer
        public void stopCameraTimer()
        {
            mCameraTimer.stopTimer();
        }

        //设置新的位置
        public void setMovesItem(Vector3 pos)
        {
            moves.Enqueue(pos);
        }

        //获取队首位置
        public Vector3 getMovesItem()
        {
            return moves.Dequeue();
        }

        public int getMovesItemsCount()
        {
            return moves.Count();
        }

        public void clearMovesItems()
        {
            moves.Clear();
        }
    }
}
