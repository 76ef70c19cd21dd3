/*
 * Counts frames and reports when a fixed number of them has elapsed. canExec adds the delta to a
 * running total and to the current count, and fires once the current count reaches the interval.
 */
namespace SDK.Lib
{
    public class FrameInterval
    {
        protected int   mInterval;
        protected int   mTotalFrame;
        protected int   mCurFrame;

        public FrameInterval()
        {
            mInterval = 1;
            mTotalFrame = 0;
            mCurFrame = 0;
        }

        #region 属性
        public void setInterval( int value )       { mInterval         = value; }
        public void setTotalFrame( int value )     { mTotalFrame       = value; }
        public void setCurFrame( int value )       { mCurFrame         = value; }
        #endregion

        public bool canExec( int delta )
        {
            bool ret = false;

            mTotalFrame += delta;
            mCurFrame += delta;

            if ( mCurFrame >= mInterval )
            {
                ret = true;
                // Only the interval is subtracted, so the leftover is kept. For example, with
                // interval 3 and a delta of 2 per call, the count goes 2 (false), then 4 (true,
                // drops to 1), then 3 (true, drops to 0).
                mCurFrame -= mInterval;
            }
            
            return ret;
        }
    }
}
