/*
 * Moves one float, mCurValue, by delta times mSpeed on each tick and then calls onNextAnim so
 * subclasses can apply it. In eInc mode it rises and clamps at mMaxValue, in eDec it falls and
 * clamps at mMinValue, and either one removes itself from NumNodeAnimSys on the tick after
 * reaching its bound. ePingPong bounces between the bounds and never stops on its own. Callers set
 * bounds, current value and speed, pick a mode directly or with autoCheckAnimMode, and then call
 * startAnim.
 */
using UnityEngine;

namespace SDK.Lib
{
    //进行增减动画的处理

    public class NumIncOrDecAnim : NumNodeAniBase
    {

        protected float mMinValue;
        protected float mMaxValue;
        protected float mCurValue;
        protected float mSpeed;
        protected bool mIsInc;

        public NumIncOrDecAnim()
            :base()
        {
            mMinValue = 0;
            mMaxValue = 0;
            mCurValue = 0;
            // Speed is in value units per unit of tick delta.
            mSpeed = 1;
            // ePingPong starts by rising; this flag only matters in that mode.
            mIsInc = true;
        }

        public float getMinValue()
        {
            return mMinValue;
        }
        public void setMinValue(float value)
        {
            mMinValue = value;
        }

        public float getMaxValue()
        {
            return mMaxValue;
        }
        public void setMaxValue(float value)
        {
            mMaxValue = value;
        }

        public float getCurValue()
        {
            return mCurValue;
        }
        public void setCurValue(float value)
        {
            mCurValue = value;
        }



        public float getSpeed()
        {
            return mSpeed;
        }
        public void setSpeed(float value)
        {
            mSpeed = value;
        }


        public override void onTick(float delta, TickMode tickMode)
        {
            base.onTick(delta, tickMode);

            // The stop check runs before any step, so the tick that clamps onto the bound still
            // renders and the next tick removes the animation; onNextAnim below is reached on that
            // stopping tick too, reapplying the clamped value.
            if (isStopAnim())
            {
                stopAnim();
            }
            else
            {

                if (mNumIncOrDecAnimMode == NumIncOrDecAnimMode.eInc)
                {
                    //这里是累加的处理
                    mCurValue = mCurValue + delta * mSpeed;
                    // Clamping keeps a large step from passing the bound, e.g. cur 0.9, max 1 and
                    // a step of 0.3 give 1.2, which is set to 1.
                    if (mCurValue > mMaxValue)
                    {
                        mCurValue = mMaxValue;
                    }
                }
                else if(mNumIncOrDecAnimMode == NumIncOrDecAnimMode.eDec)
                {
                    //这里是减少的处理
                    mCurValue = mCurValue - delta * mSpeed;
                    if (mCurValue < mMinValue)
                    {
                        mCurValue = mMinValue;
                    }
                }
                else if(mNumIncOrDecAnimMode == NumIncOrDecAnimMode.ePingPong)
                {
                    if (mIsInc)
                    {
                        mCurValue = mCurValue + delta * mSpeed;
                        if (mCurValue > mMaxValue)
                        {
                            mIsInc = false;
                            // The overshoot is reflected back from the top: with min 0, max 1, cur
                            // 0.9 and a step of 0.3, the value reaches 1.2, becomes 0.8, and the
                            // direction flips to falling.
                            mCurValue = mMaxValue - (mCurValue - mMaxValue);
                            // A step larger than the whole range can reflect below the minimum,
                            // e.g. cur 0.9 plus a step of 3 gives 3.9, reflected to -1.9, then
                            // clamped to 0.
                            if (mCurValue < mMinValue)
                            {
                                mCurValue = mMinValue;
                            }
                        }
                    }
                    else
                    {
                        mCurValue = mCurValue - delta * mSpeed;
                        if (mCurValue < mMinValue)
                        {
                            mIsInc = true;
                            // Mirror of the top reflection: with min 0, cur 0.1 and a step of 0.3,
                            // the value reaches -0.2, becomes 0.2, and the direction flips to
                            // rising.
                            mCurValue = mMinValue + (mMinValue - mCurValue);
                            if (mCurValue > mMaxValue)
                            {
                                mCurValue = mMaxValue;
                            }
                        }
                    }
                }
            }

            onNextAnim();
        }

        /// <summary>
        /// Only eInc and eDec can finish; ePingPong always returns false, so it runs until stopAnim
        /// or pooling removes it.
        /// </summary>
        protected bool isStopAnim()
        {
            bool ret = false;

            if (mNumIncOrDecAnimMode == NumIncOrDecAnimMode.eInc)
            {
                if (mCurValue >= mMaxValue)
                {
                    ret = true;
                }
            }
            else if(mNumIncOrDecAnimMode == NumIncOrDecAnimMode.eDec)
            {
                if (mCurValue <= mMinValue)
                {
                    ret = true;
                }
            }


            return ret;
        }


        /// <summary>
        /// Picks the direction from the bounds alone and leaves mCurValue untouched; equal bounds
        /// select eDec, which then stops on the first tick if mCurValue is at or below mMinValue.
        /// </summary>
        public void autoCheckAnimMode()
        {
            if (mMinValue < mMaxValue)
            {
                mNumIncOrDecAnimMode = NumIncOrDecAnimMode.eInc;
            }
            else
            {
                mNumIncOrDecAnimMode = NumIncOrDecAnimMode.eDec;
            }
        }


    }
}
