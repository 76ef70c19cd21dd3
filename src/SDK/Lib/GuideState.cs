/*
 * Defines the stage objects that GuideFSM installs. Each stage reacts only to the hooks it
 * overrides and moves on by calling enterState on the FSM held by Ctx.mInstance.mBeginnerGuideSys.
 * One waits for nextGuide, then runs a 5-second timer. Two and Four spawn enemies and leave when
 * all enemies die. Five respawns the hero after deaths and moves to End once the stones are gone,
 * and End closes the guide. Interval, reached between stages, waits 2 seconds and then enters the
 * id numerically after the stage it followed. The stages share game state through Ctx.mInstance
 * and the Server singleton's mServerWorld.
 */
using System;
using Game.UI;
using Game.Server;

namespace SDK.Lib
{
    /// <summary>
    /// Every default hook is empty, so an event sent to a stage that does not override it is
    /// ignored. GuideFSM calls setPreStateId, then init on entry, and dispose on exit.
    /// </summary>
    public class GuideStateBase
    {
        public GuideStateBase()
        {
        }

        public virtual void init()
        {
        }

        public virtual void dispose()
        {
        }

        public virtual void nextGuide(UInt32 guideTypeId)
        {
        }

        public virtual void onAllEnemyDie()
        {
        }

        public virtual void setPreStateId(GuideStateId preStateId)
        {
        }

        public virtual void onMeteAndEnergyDie()
        {
        }

        public virtual void onSelfDie()
        {
        }

        public virtual void onAllMeteDie()
        {
        }
    }

    public class GuideStateEnd : GuideStateBase
    {
        public GuideStateEnd()
        {
        }

        public override void init()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateEnd::init"), LogTypeId.eLogBeginnerGuide);
            }

            // execEnd ends in setIsEnableGuide(false), so entering this stage shuts the guide down
            // inside the same enterState call.
            Ctx.mInstance.mBeginnerGuideSys.execEnd();
        }

        public override void dispose()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateEnd::dispose"), LogTypeId.eLogBeginnerGuide);
            }
        }
    }

    public class GuideStateFive : GuideStateBase
    {
        /// <summary>
        /// Counts hero deaths in this stage; the count picks the respawn branch in onDelayTimerEnd.
        /// </summary>
        protected Int32 mSelfDieNum;
        /// <summary>
        /// Created on the first death and reused for later ones.
        /// </summary>
        protected TimerItemBase mDelayTimer;

        public GuideStateFive()
        {
            mSelfDieNum = 0;

            mDelayTimer = null;
        }

        public override void init()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFive::init"), LogTypeId.eLogBeginnerGuide);
            }

            Ctx.mInstance.mAbandonPlaneMgr.clearAll();

            // Unlike GuideStateFour, this stage checks that a hero exists before removing it.
            if(Ctx.mInstance.mPlayerMgr.getHero() != null)
            {
                Ctx.mInstance.mPlayerMgr.getHero().deleteObject();

                Ctx.mInstance.mPlayerMgr.removeHero();
            }

            Singleton<Server>.getSingleton().mServerWorld.addMainPlayer(31);
            Singleton<Server>.getSingleton().mServerWorld.addMeteStone();
        }

        public override void dispose()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFive::dispose"), LogTypeId.eLogBeginnerGuide);
            }
        }

        public override void onMeteAndEnergyDie()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFive::onMeteAndEnergyDie"), LogTypeId.eLogBeginnerGuide);
            }

            UtilMsg.sendEventLog(25);
            UtilMsg.sendEventLog(26);

            // Whichever of the two death hooks fires first moves to End. A later call asks for End
            // again and is ignored, because enterState skips the current id.
            Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().enterState((Int32)GuideStateId.eGuideStateEnd);
        }

        public override void onAllMeteDie()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFive::onAllMeteDie"), LogTypeId.eLogBeginnerGuide);
            }

            UtilMsg.sendEventLog(25);
            UtilMsg.sendEventLog(26);

            Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().enterState((Int32)GuideStateId.eGuideStateEnd);
        }

        public override void onSelfDie()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFive::onSelfDie"), LogTypeId.eLogBeginnerGuide);
            }

            UtilMsg.sendEventLog(24);

            // The count is raised before the timer starts, so onDelayTimerEnd always sees at least
            // 1.
            mSelfDieNum++;
            startOpTimer();
        }

        protected void startOpTimer()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFive::startOpTimer"), LogTypeId.eLogBeginnerGuide);
            }

            if (mDelayTimer == null)
            {
                mDelayTimer = new TimerItemBase();
            }

            // Both times are 2 seconds. reset is called before startTimer on each death, so the
            // reused timer starts again from its reset state.
            mDelayTimer.mInternal = 2.0f;
            mDelayTimer.mTotalTime = 2.0f;
            mDelayTimer.setFuncObject(new MEventDispatchAction<TimerItemBase>(onDelayTimerEnd));
            mDelayTimer.reset();
            mDelayTimer.startTimer();
        }

        public void onDelayTimerEnd(IDispatchObject dispObj, UInt32 uniqueId)
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFive::onDelayTimerEnd"), LogTypeId.eLogBeginnerGuide);
            }

            // On the first death the hero is given the stones' remaining hits plus one, and a snow
            // block with argument 30 is added. For example, 3 and 4 hits left give
            // addMainPlayer(8). Each later death uses the fixed 40 instead.
            if (mSelfDieNum == 1)
            {
                if (Ctx.mInstance.mPlayerMgr.getHero() != null)
                {
                    Ctx.mInstance.mPlayerData.mHeroData.stopMove();
                    Ctx.mInstance.mPlayerData.mHeroData.setIsSendMoveCmd(false);
                    Ctx.mInstance.mPlayerMgr.getHero().deleteObject();
                    Ctx.mInstance.mPlayerMgr.removeHero();
                }

                Int32 leftHitNum = Ctx.mInstance.mBeginnerGuideSys.getAllMeteLeftHitNum();
                Singleton<Server>.getSingleton().mServerWorld.addMainPlayer(leftHitNum + 1);
                Singleton<Server>.getSingleton().mServerWorld.addSnowBlock(30);
            }
            else if (mSelfDieNum > 1)
            {
                if (Ctx.mInstance.mPlayerMgr.getHero() != null)
                {
                    Ctx.mInstance.mPlayerData.mHeroData.stopMove();
                    Ctx.mInstance.mPlayerData.mHeroData.setIsSendMoveCmd(false);
                    Ctx.mInstance.mPlayerMgr.getHero().deleteObject();
                    Ctx.mInstance.mPlayerMgr.removeHero();
                }

                Singleton<Server>.getSingleton().mServerWorld.addMainPlayer(40);
            }

            // Lua gets a relive notice with a 2, a fixed string and false, then is told of the
            // death. This runs for every death count.
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("Client_notifyReliveSeconds", new object[]{2, "陨石", false});
            Ctx.mInstance.mLuaSystem.onSelfDie();
        }

    }

    public class GuideStateFour : GuideStateBase
    {
        public GuideStateFour()
        {
        }

        public override void init()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFour::init"), LogTypeId.eLogBeginnerGuide);
            }

            // Assumes a hero exists, since getHero() is used without a null check.
            Ctx.mInstance.mAbandonPlaneMgr.clearAll();

            Ctx.mInstance.mPlayerMgr.getHero().deleteObject();
            Ctx.mInstance.mPlayerMgr.removeHero();

            Singleton<Server>.getSingleton().mServerWorld.addMainPlayer(40);
            Singleton<Server>.getSingleton().mServerWorld.addHalfEnemy();
        }

        public override void dispose()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFour::dispose"), LogTypeId.eLogBeginnerGuide);
            }
        }

        public override void onAllEnemyDie()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateFour::onAllEnemyDie"), LogTypeId.eLogBeginnerGuide);
            }

            UtilMsg.sendEventLog(22);
            UtilMsg.sendEventLog(23);

            // Interval will then target the id one above this stage's value.
            Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().enterState((Int32)GuideStateId.eGuideStateInterval);
        }
    }

    public class GuideStateInterval : GuideStateBase
    {
        /// <summary>
        /// Set by setPreStateId before init; it is the stage entered when the timer ends.
        /// </summary>
        protected GuideStateId mNextGuideStateId;
        protected TimerItemBase mOpTimer;

        public GuideStateInterval()
        {
        }

        public override void init()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateInterval::init"), LogTypeId.eLogBeginnerGuide);
            }

            startOpTimer();
        }

        public override void dispose()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateInterval::dispose"), LogTypeId.eLogBeginnerGuide);
            }
        }

        public override void setPreStateId(GuideStateId preStateId)
        {
            // For example, a previous stage with value 4 gives a target of value 5.
            mNextGuideStateId = (GuideStateId)((int)preStateId + 1);
        }

        /// <summary>
        /// Started by init; setPreStateId has already set the target by then.
        /// </summary>
        protected void startOpTimer()
        {
            if (MacroDef.ENABLE_LOG)
            {
                string logInfo = string.Format("GuideStateInterval::startOpTimer");
                Ctx.mInstance.mLogSys.log(logInfo, LogTypeId.eLogBeginnerGuide);
            }

            if (mOpTimer == null)
            {
                mOpTimer = new TimerItemBase();
            }

            mOpTimer.mInternal = 2.0f;
            mOpTimer.mTotalTime = 2.0f;
            mOpTimer.setFuncObject(new MEventDispatchAction<TimerItemBase>(onOpTimerEnd));
            mOpTimer.reset();
            mOpTimer.startTimer();
        }

        public void onOpTimerEnd(IDispatchObject dispObj, UInt32 uniqueId)
        {
            if (MacroDef.ENABLE_LOG)
            {
                string logInfo = string.Format("GuideStateInterval::onOpTimerEnd");
                Ctx.mInstance.mLogSys.log(logInfo, LogTypeId.eLogBeginnerGuide);
            }

            // The target always differs from Interval's id here. If createState has no case for
            // it, enterState does nothing and the guide stays in Interval.
            Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().enterState((Int32)mNextGuideStateId);
        }
    }

    public class GuideStateOne : GuideStateBase
    {
        /// <summary>
        /// Stays null until the first nextGuide call.
        /// </summary>
        protected TimerItemBase mOpTimer;

        public GuideStateOne()
        {
        }

        public override void init()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateOne::init"), LogTypeId.eLogBeginnerGuide);
            }
        }

        public override void dispose()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateOne::dispose"), LogTypeId.eLogBeginnerGuide);
            }
        }

        public override void nextGuide(UInt32 guideTypeId)
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateOne::nextGuide, guideTypeId = {0}", guideTypeId), LogTypeId.eLogBeginnerGuide);
            }

            // The event log is sent on every nextGuide call, but only the first call starts the
            // timer, because later calls find mOpTimer already set.
            UtilMsg.sendEventLog(11);

            base.nextGuide(guideTypeId);

            if (mOpTimer == null)
            {
                startOpTimer();
            }
        }

        protected void startOpTimer()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateOne::startOpTimer"), LogTypeId.eLogBeginnerGuide);
            }

            if (mOpTimer == null)
            {
                mOpTimer = new TimerItemBase();
            }

            // Five seconds pass between the first nextGuide and leaving this stage.
            mOpTimer.mInternal = 5.0f;
            mOpTimer.mTotalTime = 5.0f;
            mOpTimer.setFuncObject(new MEventDispatchAction<TimerItemBase>(onOpTimerEnd));
            mOpTimer.reset();
            mOpTimer.startTimer();
        }

        public void onOpTimerEnd(IDispatchObject dispObj, UInt32 uniqueId)
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateOne::onOpTimerEnd"), LogTypeId.eLogBeginnerGuide);
            }

            UtilMsg.sendEventLog(12);
            // Leaving through Interval makes its target the id one above this stage's value.
            Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().enterState((Int32)GuideStateId.eGuideStateInterval);
        }

    }

    public class GuideStateThree : GuideStateBase
    {
        public GuideStateThree()
        {
        }

        public override void init()
        {
            // This stage only logs; in these files it has no hook that moves to another stage.
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateThree::init"), LogTypeId.eLogBeginnerGuide);
            }
        }

        public override void dispose()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateThree::dispose"), LogTypeId.eLogBeginnerGuide);
            }
        }
    }

    public class GuideStateTwo : GuideStateBase
    {
        public GuideStateTwo()
        {
        }

        public override void init()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateTwo::init"), LogTypeId.eLogBeginnerGuide);
            }

            // Blocks raycasts on the first canvas again, after onLevelLoaded had turned blocking
            // off.
            Ctx.mInstance.mUiMgr.enableCanvasBlockRaycast(UICanvasId.eFirstCanvas, true);

            Singleton<Server>.getSingleton().mServerWorld.addEnemy();
        }

        public override void dispose()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateTwo::dispose"), LogTypeId.eLogBeginnerGuide);
            }
        }

        public override void onAllEnemyDie()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideStateTwo::onAllEnemyDie"), LogTypeId.eLogBeginnerGuide);
            }

            UtilMsg.sendEventLog(15);

            // The base hook is empty; the call has no effect here.
            base.onAllEnemyDie();

            Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().enterState((Int32)GuideStateId.eGuideStateInterval);
        }
    }
}
