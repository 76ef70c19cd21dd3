/*
 * Carries settings for an info box as a reusable pooled object: target form, mode, tip text, id
 * description and a button-click callback. onPutInPool restores the defaults. The constructor
 * calls it, so new and recycled objects start alike, and putInPool and dispose both reset the same
 * way.
 */
using System;

namespace SDK.Lib
{
    public class InfoBoxParam :
        INumIdRecycle
    {
        public UIFormId mFormId;
        public InfoBoxModeType mInfoBoxModeType;
        public string mInputTips;
        public string mIdDesc;
        public Action<InfoBoxBtnType> mBtnClkDisp;
        /// <summary>
        /// 回收对象内部成员引用
        /// </summary>
        public BufferObjectBase mBufferObject;
        public InfoBoxParam()
        {
            mBufferObject = new BufferObjectBase();
            onPutInPool();
        }
        protected void onPutInPool()
        {
            mFormId = UIFormId.eUITest;
            mInfoBoxModeType = InfoBoxModeType.eMode_2;
            mInputTips = string.Empty;
            mIdDesc = string.Empty;
            // Clearing the callback means a recycled object holds no delegate from its previous
            // use.
            mBtnClkDisp = null;
        }
        protected void onGetFromPool()
        {
        }
        #region -------------------------IRecycle-------------------------
        public void putInPool()
        {
            onPutInPool();
        }
        public void getFromPool()
        {
            onGetFromPool();
        }
        public BufferType getBufferType()
        {
            return BufferType.eBT_InfoBoxParam;
        }
        public void dispose()
        {
            onPutInPool();
        }
        /// <summary>
        /// Pool membership is kept in mBufferObject rather than on this object.
        /// </summary>
        public bool isUsePool()
        {
            return mBufferObject.isUsePool();
        }
        public void setIsUsePool(bool value)
        {
            mBufferObject.setIsUsePool(value);
        }
        #endregion
    }
}
