/*
 * Form holds one UI form's id, its loaded view and its lifecycle flags. show and exit change no
 * state themselves: they pass mId to Ctx.mUiMgr, and only the virtual on* hooks set mIsReady and
 * mIsVisible. moveToTop reorders the view's root and does nothing until a view root is set.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 界面的视图：加载好的预制实例
    /// </summary>
    public class GUIWin
    {
        public GameObject mUiRoot;
    }

    /// <summary>
    /// 界面脚本的基类：onInit 一次，视图加载好后 onReady（之后 isReady() 为真），每次显示 onShow，隐藏 onHide，销毁 onExit。
    /// mExitMode 为 false 时 exit() 只隐藏界面
    /// </summary>
    public class Form
    {
        public UIFormId mId;
        public GUIWin mGuiWin;
        protected bool mExitMode;
        protected bool mIsHideOnCreate;
        protected bool mIsReady;
        protected bool mIsVisible;

        public Form()
        {
            mGuiWin = new GUIWin();
            // Defaults to true, so a form is fully exited unless setExitMode(false) is called
            // before exit.
            mExitMode = true;
            mIsHideOnCreate = false;
            mIsReady = false;
            mIsVisible = false;
        }

        public void setExitMode(bool value)
        {
            mExitMode = value;
        }

        public bool getExitMode()
        {
            return mExitMode;
        }

        public void setHideOnCreate(bool value)
        {
            mIsHideOnCreate = value;
        }

        public bool isHideOnCreate()
        {
            return mIsHideOnCreate;
        }

        public bool isReady()
        {
            return mIsReady;
        }

        public bool IsVisible()
        {
            return mIsVisible;
        }

        public void show()
        {
            Ctx.mInstance.mUiMgr.showForm(mId);
        }

        public void exit()
        {
            Ctx.mInstance.mUiMgr.exitForm(mId);
        }

        // 移到所在层的最上面
        public void moveToTop()
        {
            if (null != mGuiWin.mUiRoot)
            {
                // SetAsLastSibling makes the root the last child of its parent, which UGUI draws
                // after its siblings; a form whose view is not loaded yet is left alone.
                mGuiWin.mUiRoot.transform.SetAsLastSibling();
            }
        }

        public virtual void onInit()
        {
        }

        /// <summary>
        /// Overrides should call base, or isReady() stays false.
        /// </summary>
        public virtual void onReady()
        {
            mIsReady = true;
        }

        public virtual void onShow()
        {
            mIsVisible = true;
        }

        public virtual void onHide()
        {
            mIsVisible = false;
        }

        public virtual void onExit()
        {
            // Both flags are cleared so a reused Form starts again as not ready and hidden.
            mIsVisible = false;
            mIsReady = false;
        }
    }
}
