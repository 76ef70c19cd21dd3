/*
 * Per-resource bookkeeping shared by all users of one path: a reference count, the load state, and
 * the dispatcher that announces the end of loading.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 带引用计数的加载结果通知：引用计数、加载状态、加载结束事件
    /// </summary>
    public class RefCountResLoadResultNotify
    {
        protected int mRefNum;
        protected ResLoadState mResLoadState;
        protected ResEventDispatch mLoadResEventDispatch;

        public RefCountResLoadResultNotify()
        {
            mRefNum = 0;
            mResLoadState = new ResLoadState();
            mLoadResEventDispatch = new ResEventDispatch();
        }

        public void incRef()
        {
            ++mRefNum;
        }

        // 返回减少后的引用计数
        public int decRef()
        {
            // The count has no floor and can go below zero. ResLoadMgr.unload acts only when this
            // returns exactly 0.
            --mRefNum;
            return mRefNum;
        }

        public ResLoadState getResLoadState()
        {
            return mResLoadState;
        }

        public ResEventDispatch getLoadResEventDispatch()
        {
            return mLoadResEventDispatch;
        }
    }
}
