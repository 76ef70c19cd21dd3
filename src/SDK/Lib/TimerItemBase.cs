/*
 * Adds each delta to the total run time and to the time since the last call, and invokes one
 * handler per interval until the total time is reached. startTimer and stopTimer register and
 * unregister the timer with the timer manager. mDisposed marks it stopped and doubles as the
 * client-dispose flag. reset clears the counters but does not register the timer.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 定时器：startTimer 后由 Ctx.mTimerMgr 每帧推进，每过 mInternal 秒调用一次处理函数；
    /// 不是无限循环的到 mTotalTime 秒时最后调用一次并停止
    /// </summary>
    public class TimerItemBase : ITickedObject, IDispatchObject
    {
        public float mInternal;         // 间隔（秒）
        public float mTotalTime;        // 总时间（秒）
        public float mCurRunTime;       // 已经运行的时间
        public float mCurCallTime;      // 距离上次调用的时间
        public bool mIsInfineLoop;      // 无限循环，不看总时间
        public bool mIsContinuous;      // 一帧里过了几个间隔就调用几次
        public bool mDisposed;          // 已经停止
        public MEventDispatchAction<TimerItemBase> mTimerDispatch;

        public TimerItemBase()
        {
            mInternal = 1.0f;
            mTotalTime = 1.0f;
        }

        public void setFuncObject(MEventDispatchAction<TimerItemBase> handle)
        {
            mTimerDispatch = handle;
        }

        public virtual void reset()
        {
            mCurRunTime = 0.0f;
            mCurCallTime = 0.0f;
            mDisposed = false;
        }

        public void startTimer()
        {
            mDisposed = false;
            Ctx.mInstance.mTimerMgr.addTimer(this);
        }

        public void stopTimer()
        {
            mDisposed = true;
            Ctx.mInstance.mTimerMgr.removeTimer(this);
        }

        public void setClientDispose(bool isDispose)
        {
            mDisposed = isDispose;
        }

        public bool isClientDispose()
        {
            return mDisposed;
        }

        public virtual void onTick(float delta, TickMode tickMode)
        {
            mCurRunTime += delta;
            mCurCallTime += delta;

            // Reaching the total time wins over the interval. Example: interval 1, total 2.5 and
            // 1-second ticks give calls at 1 and 2, then a final call at 3 when the timer stops.
            if (!mIsInfineLoop && mCurRunTime >= mTotalTime)
            {
                // The timer stops before the final call, so the handler already sees mDisposed
                // true.
                stopTimer();
                call();
            }
            else if (mCurCallTime >= mInternal)
            {
                if (mIsContinuous)
                {
                    // Catches up on missed intervals within one tick: interval 0.5 and a
                    // 1.2-second tick give two calls and keep 0.2. Checking mDisposed lets a
                    // handler's stopTimer end the loop.
                    while (mCurCallTime >= mInternal && !mDisposed)
                    {
                        mCurCallTime -= mInternal;
                        call();
                    }
                }
                else
                {
                    // The remainder is dropped here, so after a long tick the next call comes a
                    // full interval later.
                    mCurCallTime = 0.0f;
                    call();
                }
            }
        }

        protected void call()
        {
            if (mTimerDispatch != null)
            {
                mTimerDispatch(this, 0);
            }
        }
    }
}
