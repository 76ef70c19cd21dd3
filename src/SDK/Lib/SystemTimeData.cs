/*
 * Records the delta of the most recent update tick and ignores other tick modes. setClientDispose
 * has no effect, so it always reports not disposed.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 帧时间（Ctx.mSystemTimeData）：记下最近一帧受时间缩放的秒数
    /// </summary>
    public class SystemTimeData : ITickedObject
    {
        protected float mDeltaSec;

        public SystemTimeData()
        {
        }

        public void onTick(float delta, TickMode tickMode)
        {
            if (tickMode == TickMode.eTM_Update)
            {
                mDeltaSec = delta;
            }
        }

        public float getDeltaSec()
        {
            return mDeltaSec;
        }

        public void setClientDispose(bool isDispose)
        {
        }

        public bool isClientDispose()
        {
            return false;
        }
    }
}
