/*
 * Joystick form whose stick object may be enabled before or after the form is ready. setEnable
 * stores the flag and applies it only once the form is ready, and onReady applies the stored flag,
 * so either order gives the same result. onReady also attaches the drag handler and, when the
 * guide is on, tells the guide system the form is ready. addGuideAnim and addGuideMask do nothing
 * before the form is ready. onExit disposes any guide animation.
 */
using UnityEngine;
using SDK.Lib;

namespace Game.UI
{
    /// <summary>
    /// 摇杆界面：拖动摇杆移动主角；新手引导时打开摇杆，闪动提示，并用引导遮罩只露出摇杆
    /// </summary>
    public class UIJoyStick : Form
    {
        protected GameObject mJoyStickGo;
        protected bool mIsEnable;
        protected CanvasGroupAlphaAnim mGuideAnim;

        public UIJoyStick()
        {
            // The stick starts hidden until setEnable(true).
            mIsEnable = false;
        }

        public override void onReady()
        {
            base.onReady();
            mJoyStickGo = UtilApi.TransFindChildByPObjAndPath(mGuiWin.mUiRoot, "JoyStick");
            UtilApi.AddComponent<JoyStickTouch>(mJoyStickGo);        // 拖动摇杆移动主角
            UtilApi.SetActive(mJoyStickGo, mIsEnable);
            if (Ctx.mInstance.mBeginnerGuideSys.isEnableGuide())
            {
                Ctx.mInstance.mBeginnerGuideSys.onFormReady(GuideTypeId.eGuideTypeSceneOp);    // 新手引导：提示并遮住摇杆以外
            }
        }

        public override void onExit()
        {
            if (null != mGuideAnim)
            {
                mGuideAnim.dispose();
                // Cleared so a later addGuideAnim builds a new animation.
                mGuideAnim = null;
            }
            base.onExit();
        }

        public void setEnable(bool value)
        {
            mIsEnable = value;
            if (isReady())
            {
                UtilApi.SetActive(mJoyStickGo, mIsEnable);
            }
        }

        // 摇杆上的提示来回淡入淡出
        public void addGuideAnim()
        {
            // A call made while an animation already exists is ignored.
            if (isReady() && null == mGuideAnim)
            {
                mGuideAnim = new CanvasGroupAlphaAnim();
                mGuideAnim.addCanvasGroupByGo(UtilApi.TransFindChildByPObjAndPath(mJoyStickGo, "GuideTip"));
                // Alpha swings back and forth between 0.2 and 1.0, starting fully visible.
                mGuideAnim.setMinValue(0.2f);
                mGuideAnim.setMaxValue(1.0f);
                mGuideAnim.setCurValue(1.0f);
                mGuideAnim.setNumIncOrDecAnimMode(NumIncOrDecAnimMode.ePingPong);
                mGuideAnim.setIsNeedResetAlpha(true);
                mGuideAnim.startAnim();
            }
        }

        // 遮住屏幕，只留下摇杆（遮罩创建时隐藏，设好后再显示）
        public void addGuideMask()
        {
            if (isReady())
            {
                Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIGuideHighlightMask, true);
                UIGuideHighlightMask mask = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGuideHighlightMask) as UIGuideHighlightMask;
                if (null != mask)
                {
                    // Sets the mask's uncovered area from the stick object before showing the
                    // mask.
                    mask.changeInnerWidgetByGo(mJoyStickGo);
                    mask.show();
                }
            }
        }
    }
}
