/*
 * Holds the guide's current stage as both an id and a state object, and moves between stages
 * through enterState. A switch builds the new state with createState, disposes the old one, passes
 * it the previous id, inits it and then tells Lua. States call enterState again from their own
 * event handlers and timers, so each stage decides which one follows.
 */
using System;

namespace SDK.Lib
{
    public class GuideFSM
    {
        /// <summary>
        /// Kept so that setPreStateId can hand the stage being left to the new state;
        /// GuideStateInterval builds its target from it.
        /// </summary>
        protected GuideStateId mPreGuideStateId;
        protected GuideStateId mCurGuideStateId;
        protected GuideStateBase mCurGuideState;

        public GuideFSM()
        {
            mPreGuideStateId = GuideStateId.eGuideStateNone;
            mCurGuideStateId = GuideStateId.eGuideStateNone;

            mCurGuideState = null;
        }

        public void init()
        {
        }

        public void dispose()
        {
        }

        /// <summary>
        /// Entering the current stage again, or an id with no state, does nothing. Otherwise the
        /// old state is disposed before the new one is built.
        /// </summary>
        public void enterState(Int32 guideStateId, Boolean isNotifyLua = true)
        {
            // The candidate is built before the checks and simply dropped when the id equals the
            // current one.
            GuideStateBase newGuideState = createState((GuideStateId)guideStateId);
            if (mCurGuideStateId != (GuideStateId)guideStateId && null != newGuideState)
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("GuideFSM::enterState, mCurGuideStateId = {0}", mCurGuideStateId), LogTypeId.eLogBeginnerGuide);
                }

                // The previous id is saved before the current id is overwritten; otherwise the new
                // state would receive its own id.
                mPreGuideStateId = mCurGuideStateId;
                mCurGuideStateId = (GuideStateId)guideStateId;

                if (mCurGuideState != null)
                {
                    // The old state is disposed before the new one inits, so the two never both
                    // handle events.
                    mCurGuideState.dispose();
                    mCurGuideState = null;
                }

                mCurGuideState = newGuideState;
                // setPreStateId runs before init because GuideStateInterval needs its target set
                // before init starts its timer.
                mCurGuideState.setPreStateId(mPreGuideStateId);
                mCurGuideState.init();

                if (isNotifyLua)
                {
                    // Lua is told only after init returns. GuideStateEnd's init already runs
                    // execEnd, so for that state Lua hears of the entry after the guide is off.
                    Ctx.mInstance.mLuaSystem.enterState((GuideStateId)guideStateId);
                }
            }
        }

        /// <summary>
        /// Returns null for an id with no case here, such as none; enterState then refuses it.
        /// </summary>
        protected GuideStateBase createState(GuideStateId guideStateId)
        {
            // Each id maps to one fresh state object, and nothing is cached; entering an id again
            // builds a new instance.
            GuideStateBase ret = null;
            if (guideStateId == GuideStateId.eGuideStateOne)
            {
                ret = new GuideStateOne();
            }
            else if (guideStateId == GuideStateId.eGuideStateTwo)
            {
                ret = new GuideStateTwo();
            }
            else if (guideStateId == GuideStateId.eGuideStateThree)
            {
                ret = new GuideStateThree();
            }
            else if (guideStateId == GuideStateId.eGuideStateFour)
            {
                ret = new GuideStateFour();
            }
            else if (guideStateId == GuideStateId.eGuideStateFive)
            {
                ret = new GuideStateFive();
            }
            else if (guideStateId == GuideStateId.eGuideStateEnd)
            {
                ret = new GuideStateEnd();
            }
            else if (guideStateId == GuideStateId.eGuideStateInterval)
            {
                ret = new GuideStateInterval();
            }
            return ret;
        }

        public GuideStateBase getCurGuideState()
        {
            return mCurGuideState;
        }
    }
}
