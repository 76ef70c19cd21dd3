/*
 * Tracks a value moving through the range from zero to mTotalValue, either up or down depending on
 * the mode. canExec moves the value by each delta and reports whether it is still inside the
 * range. reset puts the value back at the start for the current mode.
 */
namespace SDK.Lib
{
    public class NumInterval
    {
        protected float               mTotalValue;
        protected float               mCurValue;
        protected NumIntervalMode     mNumIntervalMode;

        public NumInterval()
        {
            mTotalValue = 0.0f;
            mCurValue = 0.0f;
            // The mode defaults to counting up from zero.
            mNumIntervalMode = NumIntervalMode.eNIM_Inc;
        }

        #region 属性
        public void setTotalValue( float value )    { mTotalValue   = value; }
        public void setCurValue( float value )      { mCurValue     = value; }
        #endregion

        /// <summary>
        /// In increment mode the value restarts at 0; in any other mode it restarts at the full
        /// total and counts down.
        /// </summary>
        public void reset()
        {
            if ( mNumIntervalMode == NumIntervalMode.eNIM_Inc )
            {
                mCurValue = 0.0f;
            }
            else
            {
                mCurValue = mTotalValue;
            }
        }

        /// <summary>
        /// The value is never clamped and keeps moving past the limit on later calls. For example,
        /// with a total of 1 and deltas of 0.4, the value goes 0.4 and 0.8 (true), then 1.2
        /// (false).
        /// </summary>
        public bool canExec( float delta )
        {
            bool ret = false;

            if ( mNumIntervalMode == NumIntervalMode.eNIM_Inc )
            {
                mCurValue += delta;

                if ( mCurValue <= mTotalValue )
                {
                    ret = true;
                }
            }
            else
            {
                // Counts down from the total, returning true while the value is still zero or
                // above.
                mCurValue -= delta;

                if ( mCurValue >= 0 )
                {
                    ret = true;
                }
            }
            
            return ret;
        }
    }
}
