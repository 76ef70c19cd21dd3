/*
 * Runs the beginner guide: it holds the on/off flag, a hit-plane counter and a score, and a
 * GuideFSM whose states drive the guided stages. setIsEnableGuide is the entry point: a real
 * change starts the FSM at stage one when enabling, informs Lua, and then execGuide either loads
 * the game module or tears the guide down. onLevelLoaded later starts the local Server world and
 * tells Lua the guide is on. execEnd, reached from the end state, reports completion and turns the
 * guide off. Every score addition is pushed to Lua and to the hero when they exist.
 */
using System;
using Game.UI;
using Game.Server;
using SDK.Lib;
using rpc;

namespace SDK.Lib
{
    public class BeginnerGuideSys
    {
        /// <summary>
        /// Guide on/off flag. setIsEnableGuide changes it, and disableGuide also clears it.
        /// </summary>
        protected bool mIsEnableGuide;
        /// <summary>
        /// Hit-plane count. addHitPlane raises it and isNumGreatEqualAndDec spends it; it is not
        /// sent anywhere else.
        /// </summary>
        protected UInt32 mHitPlaneCount;
        /// <summary>
        /// Running score. It starts at the C# default of 0 because the constructor leaves it unset.
        /// </summary>
        protected UInt32 mHitPlaneScore;

        /// <summary>
        /// Created once, here, and kept for the object's life; every stage change goes through it.
        /// </summary>
        protected GuideFSM mGuideFSM;

		/// <summary>
		/// Flag that is only stored and returned in this class.
		/// </summary>
		protected bool mIsInSpliting;
		public BeginnerGuideSys(){
            mIsEnableGuide = false;
            mHitPlaneCount = 0;

            mGuideFSM = new GuideFSM();

			mIsInSpliting = false;
		}

		public void init()
		{
		}

        public void dispose()
        {
            if (mGuideFSM != null)
            {
                mGuideFSM.dispose();
            }
        }

        public GuideFSM getGuideFSM()
        {
            return mGuideFSM;
        }

        public bool isEnableGuide()
        {
            return mIsEnableGuide;
        }

        /// <summary>
        /// Acts only on a real change, so repeated calls with the same value never restart the
        /// state machine or notify Lua twice. The change is then carried out by execGuide.
        /// </summary>
        public void setIsEnableGuide(bool value, bool isNotifyLua = true)
        {
            if (mIsEnableGuide != value)
            {
                mIsEnableGuide = value;
                if (!mIsEnableGuide)
                {
                    // Turning the guide off stores the "BeginnerGuide" setting as 1; disableGuide
                    // writes the same value again.
                    Ctx.mInstance.mSystemSetting.setInt("BeginnerGuide", 1);
                }

                if(mIsEnableGuide)
                {
                    // Set while the guide runs; disableGuide sets it back to false.
                    MacroDef.DEBUG_NOTNET = true;

                    mGuideFSM.init();
                    // enterState ignores a request for the id it already holds, so re-enabling
                    // while the FSM still sits at stage one does not rebuild that stage.
                    mGuideFSM.enterState((Int32)GuideStateId.eGuideStateOne);
                }

                if (isNotifyLua)
                {
                    Ctx.mInstance.mLuaSystem.setIsEnableGuide(value);
                }

                // Runs after the flag and Lua are updated, so execGuide picks its branch from the
                // new value.
                execGuide();
            }
        }

        public void addHitPlane(UInt32 num)
        {
            // For example, addHitPlane(3) adds 3 to the count and 300 to the score.
            mHitPlaneCount += num;
            addHitPlaneScore(num * 100);
        }

        public Boolean isNumGreatEqualAndDec(UInt32 num)
        {
            // Spends num only when enough is counted. With 5 counted, num 3 returns true and
            // leaves 2; num 6 returns false and leaves 5.
            Boolean ret = false;
            if (mHitPlaneCount >= num)
            {
                ret = true;
                mHitPlaneCount -= num;
            }
            return ret;
        }

        public void addHitPlaneScore(UInt32 value)
        {
            mHitPlaneScore += value;
            // Each target is updated only if it exists, so the score can grow before Lua or the
            // hero are ready.
            if (Ctx.mInstance.mLuaSystem != null)
            {
                Ctx.mInstance.mLuaSystem.setHitPlaneScore(mHitPlaneScore);
            }

            if (Ctx.mInstance.mPlayerMgr != null && Ctx.mInstance.mPlayerMgr.getHero() != null)
            {
                Ctx.mInstance.mPlayerMgr.getHero().setScore(mHitPlaneScore);
            }
        }

        public UInt32 getHitPlaneScore()
        {
            return mHitPlaneScore;
        }

        /// <summary>
        /// Only stores the value; unlike addHitPlaneScore, it tells neither Lua nor the hero.
        /// </summary>
        public void setHitPlaneScore(UInt32 value)
        {
            mHitPlaneScore = value;
        }

        // 击败前方的敌人，可以获得2万5千积分；
        public void beatOneEnemy()
        {
            addHitPlaneScore(25000);
            if (Ctx.mInstance.mLuaSystem != null)
            {
                Ctx.mInstance.mLuaSystem.beatOneEnemy();
            }
        }

        /// <summary>
        /// Applies the current flag: enabled loads the GAMEMN module and marks it loaded, disabled
        /// runs the teardown.
        /// </summary>
        public void execGuide()
        {
            if(mIsEnableGuide)
            {
                enableGuide();
            }
            else
            {
                disableGuide();
            }
        }

        protected void enableGuide()
        {
            Ctx.mInstance.mModuleSys.loadModule(ModuleId.GAMEMN);
            Ctx.mInstance.mCommonData.setIsGameModuleLoaded(true);
        }

        /// <summary>
        /// Teardown order: clear the flag and DEBUG_NOTNET, store the setting, turn raycast
        /// blocking back on, dispose the local Server if one is valid, tell Lua, then swap the
        /// battle music for the looping login music.
        /// </summary>
        protected void disableGuide()
        {
            mIsEnableGuide = false;

            MacroDef.DEBUG_NOTNET = false;

            Ctx.mInstance.mSystemSetting.setInt("BeginnerGuide", 1);

            Ctx.mInstance.mUiMgr.enableCanvasBlockRaycast(UICanvasId.eFirstCanvas, true);

            // If the server singleton is not valid, for example because onLevelLoaded never ran,
            // this step is skipped.
            if (Singleton<Server>.isValid())
            {
                Singleton<Server>.getSingleton().dispose();
            }

            Ctx.mInstance.mLuaSystem.disableGuide();

            Ctx.mInstance.mSoundMgr.stop(0, "Sound/Music/Battle.mp3");
            Ctx.mInstance.mSoundMgr.play(0, "Sound/Music/Login.mp3", 1.0f, (uint)ESoundType.SoundBackGround, true, true);
        }

        public void onLevelLoaded()
        {
            Ctx.mInstance.mModuleSys.unloadModule(ModuleId.LOGINMN);
            // Turns off raycast blocking on the first canvas; GuideStateTwo and disableGuide turn
            // it back on.
            Ctx.mInstance.mUiMgr.enableCanvasBlockRaycast(UICanvasId.eFirstCanvas, false);

            UIJoyStick formGame = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIJoyStick) as UIJoyStick;
            if(formGame != null)
            {
                formGame.setEnable(true);
            }

            // The world is initialised and entered only when no valid server exists, so a repeated
            // level load does not enter it twice.
            if (!Singleton<Server>.isValid())
            {
                Singleton<Server>.getSingleton().init();
                Singleton<Server>.getSingleton().mServerWorld.enter();
            }

            Ctx.mInstance.mLuaSystem.enableGuide();
        }

        public void nextGuide(UInt32 guideTypeId, Boolean isNotifyLua = true)
        {
            if(mGuideFSM != null)
            {
                // Forwards the guide id to whatever state enterState last installed; in these
                // files only GuideStateOne reacts to it.
                mGuideFSM.getCurGuideState().nextGuide(guideTypeId);
            }

            if (isNotifyLua)
            {
                Ctx.mInstance.mLuaSystem.nextGuide((GuideTypeId)guideTypeId);
            }
        }

        /// <summary>
        /// Sends the analytics event, closes the local world, reports completion to the remote
        /// service, then turns the guide off, which returns to the network game.
        /// </summary>
        public void execEnd()
        {
            UtilMsg.sendEventLog(27);

            Singleton<Server>.getSingleton().mServerWorld.execEnd();

            // send
            rpc.EmptyMsg emptyMsg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("FinishGuide", emptyMsg);

            setIsEnableGuide(false);
        }

        public void onFormReady(GuideTypeId guideTypeId)
        {
            // Adds the guide animation and mask only when the joystick form is open.
            UIJoyStick formGame = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIJoyStick) as UIJoyStick;
            if (formGame != null)
            {
                formGame.addGuideAnim();
                formGame.addGuideMask();
            }
        }

		public void setIsInSpliting(Boolean value)
		{
			mIsInSpliting = value;
		}

		public Boolean isInSpliting()
		{
			return mIsInSpliting;
		}

        /// <summary>
        /// Sums the remaining hits of every mete stone by index. For example, two stones with 3 and
        /// 4 hits left give 7, and no stones give 0. GuideStateFive uses the total when the hero
        /// respawns.
        /// </summary>
        public Int32 getAllMeteLeftHitNum()
        {
            Int32 ret = 0;
            Int32 i = 0;
            Int32 meteCount = Ctx.mInstance.mMeteStoneMgr.getEntityCount();
            MeteStone meteStone = null;
            for (; i < meteCount; i++)
            {
                meteStone = Ctx.mInstance.mMeteStoneMgr.getEntityByIndex(i) as MeteStone;
                ret += meteStone.getLeftHitNum();
            }
            return ret;
        }
    }
}
