/*
 * Counts unscaled ticks and averages them over windows of at least one second to get frames per
 * second.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 帧率统计：按不受时间缩放的时间，每秒算一次帧率
    /// </summary>
    public class SystemFrameData : ITickedObject
    {
        protected int mFrameCount;
        protected float mElapsedTime;
        protected float mFps;

        public SystemFrameData()
        {
        }

        public void onTick(float delta, TickMode tickMode)
        {
            if (tickMode == TickMode.eTM_UnScale)
            {
                ++mFrameCount;
                mElapsedTime += delta;
                if (mElapsedTime >= 1.0f)
                {
                    // Dividing by the actual elapsed time keeps the rate exact when a window
                    // overshoots; for example, 61 frames in 1.02 s gives about 59.8.
                    mFps = mFrameCount / mElapsedTime;
                    mFrameCount = 0;
                    mElapsedTime = 0.0f;
                }
            }
        }

        public string getFpsStr()
        {
            // One decimal place; it reads 0.0 until the first full window ends.
            return string.Format("FPS: {0:F1}", mFps);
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
