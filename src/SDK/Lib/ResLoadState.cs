/*
 * Tracks one resource's progress in a single state value, from not loaded through loading, loaded
 * or failed, and on to instantiation success or failure. The setters overwrite the value without
 * checking what it was, so callers decide the order of transitions. Two queries compare by the
 * enum's numeric order rather than by equality.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 资源加载状态
    /// </summary>
    public class ResLoadState
    {
        protected ResLoadStateCV mResLoadState;

        public ResLoadState()
        {
            mResLoadState = ResLoadStateCV.eNotLoad;
        }

        public ResLoadStateCV getResLoadState()
        {
            return mResLoadState;
        }

        public void reset()
        {
            mResLoadState = ResLoadStateCV.eNotLoad;
        }

        public void setLoading()
        {
            mResLoadState = ResLoadStateCV.eLoading;
        }

        public void setSuccessLoaded()
        {
            mResLoadState = ResLoadStateCV.eLoaded;
        }

        public void setFailed()
        {
            mResLoadState = ResLoadStateCV.eFailed;
        }

        public void setSuccessIns()
        {
            mResLoadState = ResLoadStateCV.eInsSuccess;
        }

        public void setInsFailed()
        {
            mResLoadState = ResLoadStateCV.eInsFailed;
        }

        public bool isInvalid()
        {
            return ResLoadStateCV.eNotLoad == mResLoadState;
        }

        // 加载成功或失败都算结束，实例化状态在加载成功之后
        public bool hasLoadEnd()
        {
            // Every value numerically at or above eLoaded counts as ended, including eFailed and
            // the instantiation states, wherever ResLoadStateCV places them above eLoaded.
            return mResLoadState >= ResLoadStateCV.eLoaded;
        }

        public bool hasSuccessLoaded()
        {
            // eLoaded itself, or any value at or above eNotIns, counts as a successful load, so an
            // instantiation state still reports the load as successful.
            return ResLoadStateCV.eLoaded == mResLoadState || mResLoadState >= ResLoadStateCV.eNotIns;
        }

        public bool hasFailed()
        {
            return ResLoadStateCV.eFailed == mResLoadState;
        }

        public bool hasSuccessIns()
        {
            return ResLoadStateCV.eInsSuccess == mResLoadState;
        }
    }
}
