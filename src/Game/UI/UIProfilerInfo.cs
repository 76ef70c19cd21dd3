/*
 * Shows a profiler overlay with a frame-rate readout and a detailed version string. On ready, the
 * form registers itself with the tick manager and binds two labels under its UI root. The version
 * text is set once, and the FPS text is refreshed on ticks. On exit, it unregisters from ticking
 * and disposes both labels before the base cleanup runs.
 */
using SDK.Lib;

namespace Game.UI
{
    public class PackViewData
    {
        public PackViewData()
        {

        }
    }
}

namespace Game.UI
{
    public class ProfilerInfoCV
    {
        /// <summary>
        /// These are child paths under mGuiWin.mUiRoot that attachWidget passes to AuxLabel.
        /// </summary>
        public const string FpsText = "BG/FpsText";
        public const string VersionText = "BG/VersionText";

    }

    public class UIProfilerInfo : Form ,ITickedObject
    {
        public AuxLabel mFpsText = null;
        public AuxLabel mVersionText = null;

        public UIProfilerInfo()
        {
        }

        #region override function
        public override void onInit()
        {
            base.onInit();

        }

        public override void onShow()
        {
            base.onShow();
        }

        public override void onReady()
        {
            base.onReady();
            Ctx.mInstance.mTickMgr.addTick(this, TickPriority.eTPUIProfilerInfo);
            attachWidget();
        }

        public override void onHide()
        {
            base.onHide();
        }

        public override void onExit()
        {
            // The tick manager is checked for null before removeTick is called.
            if (Ctx.mInstance.mTickMgr != null)
                Ctx.mInstance.mTickMgr.removeTick(this);

            if (mFpsText != null)
            {
                mFpsText.dispose();
                mFpsText = null;
            }

            if (mVersionText != null)
            {
                mVersionText.dispose();
                mVersionText = null;
            }

            base.onExit();
        }
        #endregion

        protected void attachWidget()
        {
            mFpsText = new AuxLabel(mGuiWin.mUiRoot, ProfilerInfoCV.FpsText, LabelStyleID.eLSID_None);
            mVersionText = new AuxLabel(mGuiWin.mUiRoot, ProfilerInfoCV.VersionText, LabelStyleID.eLSID_None);

            mVersionText.setText(Ctx.mInstance.mVersionSys.getDetailVersionString());
        }

        public void setClientDispose(bool isDispose)
        {

        }
        public bool isClientDispose()
        {
            // This always returns false.
            return false;
        }

        ///<summary>
        /// 定时器的触发回调函数
        ///</summary>
        ///<param name="delta">上次回调到现在消逝的时间</param>
        public void onTick(float delta, TickMode tickMode)
        {
            // Only unscaled ticks refresh the text, and other tick modes do nothing here.
            if (tickMode == TickMode.eTM_UnScale)
            {
                // This needs mFpsText, which attachWidget creates in onReady.
                mFpsText.setText(Ctx.mInstance.mSystemFrameData.getFpsStr());
            }
        }

    }
}
