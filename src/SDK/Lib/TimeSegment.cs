/*
 * Measures elapsed time against a fixed segment length in seconds. canExec accumulates each delta
 * and reports whether the segment is still running. getLeftPercent turns the remaining time into a
 * fraction using a cached reciprocal of the segment.
 */
namespace SDK.Lib
{
    public class TimeSegment
    {
        protected float mSegment        = 1.0f;    //保持时间 s
        protected float mInverseSegment = 1.0f;    //保持时间的倒数
        protected float mTotalTime      = 0.0f;    //已经过了的时间
        protected float mCurTime        = 0.0f;    //当前时间  s

        public TimeSegment()
        {
            mSegment        = 1.0f;
            mInverseSegment = 1.0f;
            mTotalTime      = 0.0f;
            mCurTime        = 0.0f;
        }

        #region 属性
        /// <summary>
        /// The reciprocal is recomputed here so getLeftPercent can multiply instead of divide. A
        /// segment of 0 gives an infinite float rather than an exception.
        /// </summary>
        public void setSegment( float value ) { mSegment = value; mInverseSegment = 1.0f / mSegment; }
        public void setTotalTime( float value ) { mTotalTime = value; }
        public void setCurTime( float value ) { mCurTime = value; }
        #endregion

        /// <summary>
        /// mCurTime is never reset here, so once it reaches the segment every later call returns
        /// false until setCurTime is called.
        /// </summary>
        public bool canExec( float delta )
        {
            bool ret = false;

            mTotalTime += delta;
            mCurTime += delta;

            if ( mCurTime < mSegment )
            {
                ret = true;
            }

            return ret;
        }

        public float getLeftPercent()
        {
            float ret = 0.0f;

            if ( mCurTime < mSegment )
            {
                // For example, a segment of 2 with mCurTime 0.5 gives (2 - 0.5) * 0.5 = 0.75. Once
                // the segment is reached, the result is 0.
                ret = ( mSegment - mCurTime ) * mInverseSegment;
            }

            return ret;
        }
    }
}
