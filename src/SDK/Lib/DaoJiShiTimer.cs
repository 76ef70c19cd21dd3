/*
 * Countdown timer over the base timer's mTotalTime and mCurRunTime; for example, with a total of
 * 10, 4 elapsed reports 6 left and 12 elapsed reports 0.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 倒计时定时器
    /// </summary>
    public class DaoJiShiTimer : TimerItemBase
    {
        public void setTotalTime(float value)
        {
            mTotalTime = value;
        }

        // 剩余时间，不小于 0
        public float getLeftRunTime()
        {
            return mCurRunTime < mTotalTime ? mTotalTime - mCurRunTime : 0.0f;
        }

        public float getRunTime()
        {
            return mCurRunTime;
        }
    }
}
