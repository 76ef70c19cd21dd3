/*
 * Reusable request description for one load. setPath derives the extension-less path and the pack
 * type from the path text. reset runs on construction, on putInPool and on dispose, and clears
 * every field except the pooled flag.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 一次加载的参数，从 PoolSys 取出，用完放回
    /// </summary>
    public class LoadParam : IRecycle
    {
        public string mLoadPath;        // 加载路径，也是资源的唯一 Id
        public string mPathNoExt;       // Resources.Load 用的路径，不带扩展名
        public ResPackType mResPackType;
        public bool mLoadNeedCoroutine; // 是否异步加载
        public bool mResNeedCoroutine;
        public MEventDispatchAction<IDispatchObject> mLoadEventHandle;
        protected bool mIsUsePool;

        public LoadParam()
        {
            reset();
        }

        // 没有扩展名的路径是 AssetBundle（Assets/Resources 下的文件夹）
        public void setPath(string path)
        {
            mLoadPath = path;
            int dot = path.LastIndexOf('.');
            // Only a dot after the last slash counts as an extension. "ui/login.prefab" has its
            // dot at 8 and slash at 2, so it becomes a Resources load of "ui/login". "ab.v1/login"
            // (dot 2, slash 5) and "login" (-1 > -1 is false) both become bundles with the path
            // unchanged.
            if (dot > path.LastIndexOf('/'))
            {
                mPathNoExt = path.Substring(0, dot);
                mResPackType = ResPackType.eResourcesType;
            }
            else
            {
                mPathNoExt = path;
                mResPackType = ResPackType.eBundleType;
            }
        }

        public void reset()
        {
            mLoadPath = string.Empty;
            mPathNoExt = string.Empty;
            mResPackType = ResPackType.eResourcesType;
            mLoadNeedCoroutine = false;
            mResNeedCoroutine = false;
            mLoadEventHandle = null;
        }

        public void putInPool()
        {
            reset();
        }

        public void getFromPool()
        {
        }

        public void setIsUsePool(bool value)
        {
            mIsUsePool = value;
        }

        public bool isUsePool()
        {
            return mIsUsePool;
        }

        public void dispose()
        {
            reset();
        }
    }
}
