/*
 * Base for helpers that track a parent object and a self object, optionally placed under a
 * placeholder object created beneath the parent. Assigning selfGo calls onSelfChanged, which
 * subclasses override to rebind their components. onSelfChanged only reparents the self object
 * when the placeholder already exists, so init has to run before selfGo is set. dispose goes
 * through onDestroy, which destroys the placeholder.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 辅助组件：记住父对象和自身对象，自身对象改变时调用 onSelfChanged
    /// </summary>
    public class AuxComponent
    {
        protected GameObject mPntGo;
        protected GameObject mSelfGo;
        protected bool mIsVisible;
        protected bool mIsNeedPlaceHolderGo;
        protected GameObject mPlaceHolderGo;    // 需要时在父对象下创建的占位对象

        public AuxComponent(GameObject pntGo = null)
        {
            mPntGo = pntGo;
            mIsVisible = true;
        }

        public GameObject selfGo
        {
            get
            {
                return mSelfGo;
            }
            set
            {
                // Setting the same object again does nothing, so onSelfChanged runs only on a real
                // change, including a change to null.
                if (mSelfGo != value)
                {
                    mSelfGo = value;
                    onSelfChanged();
                }
            }
        }

        public virtual void init()
        {
            // The placeholder is created only once, and only when enabled beforehand through
            // setIsNeedPlaceHolderGo; with no parent it stays at the scene root until setPntGo
            // gives it one.
            if (mIsNeedPlaceHolderGo && null == mPlaceHolderGo)
            {
                mPlaceHolderGo = new GameObject("PlaceHolderGo");
                if (null != mPntGo)
                {
                    UtilApi.SetParent(mPlaceHolderGo, mPntGo, false);
                }
            }
        }

        public virtual void dispose()
        {
            onDestroy();
        }

        public void setIsNeedPlaceHolderGo(bool value)
        {
            mIsNeedPlaceHolderGo = value;
        }

        public virtual void setPntGo(GameObject pntGo)
        {
            mPntGo = pntGo;
            // An existing placeholder is moved under the new parent; without a placeholder only
            // the field changes.
            if (null != mPlaceHolderGo)
            {
                UtilApi.SetParent(mPlaceHolderGo, mPntGo, false);
            }
        }

        public bool IsVisible()
        {
            return mIsVisible;
        }

        protected virtual void onSelfChanged()
        {
            // 有占位对象时，自身对象挂在占位对象下
            if (null != mSelfGo && null != mPlaceHolderGo)
            {
                UtilApi.SetParent(mSelfGo, mPlaceHolderGo, false);
            }
        }

        public virtual void onDestroy()
        {
            if (null != mPlaceHolderGo)
            {
                UtilApi.Destroy(mPlaceHolderGo);
                // Clearing the field lets a later init create a new placeholder.
                mPlaceHolderGo = null;
            }
        }

        public virtual void onPutInPool()
        {
        }
    }
}
