/*
 * One resource for one path, shared by reference count. setLoadParam records the path and prefab
 * name. init stores the loaded object and marks the state as success or failure from the LoadItem,
 * and unload drops the object and resets the state. The base getObject ignores the name asked for.
 */
namespace SDK.Lib
{
    /// <summary>
    /// ResLoadMgr 里一个路径的资源，按引用计数共享
    /// </summary>
    public class ResItem : IDispatchObject
    {
        protected string mPath;
        protected string mPrefabName;
        protected UnityEngine.Object mObject;
        protected RefCountResLoadResultNotify mRefCountResLoadResultNotify;

        public ResItem()
        {
            mRefCountResLoadResultNotify = new RefCountResLoadResultNotify();
        }

        public void setLoadParam(LoadParam param)
        {
            mPath = param.mLoadPath;
            // The prefab name is the part after the last slash; for example,
            // "World/Model/MeteStone" gives "MeteStone". With no slash, LastIndexOf returns -1 and
            // the whole string is kept.
            mPrefabName = param.mPathNoExt.Substring(param.mPathNoExt.LastIndexOf('/') + 1);
        }

        public virtual void init(LoadItem item)
        {
            // The object is stored even when loading failed, and the load state records which case
            // happened.
            mObject = item.mObject;
            if (item.isSuccess())
            {
                mRefCountResLoadResultNotify.getResLoadState().setSuccessLoaded();
            }
            else
            {
                mRefCountResLoadResultNotify.getResLoadState().setFailed();
            }
        }

        public RefCountResLoadResultNotify getRefCountResLoadResultNotify()
        {
            return mRefCountResLoadResultNotify;
        }

        public string getResUniqueId()
        {
            return mPath;
        }

        public string getPrefabName()
        {
            return mPrefabName;
        }

        public bool hasLoadEnd()
        {
            return mRefCountResLoadResultNotify.getResLoadState().hasLoadEnd();
        }

        public bool hasSuccessLoaded()
        {
            return mRefCountResLoadResultNotify.getResLoadState().hasSuccessLoaded();
        }

        public bool hasFailed()
        {
            return mRefCountResLoadResultNotify.getResLoadState().hasFailed();
        }

        // Resources 方式一个路径只有一个资源，名字不用
        public virtual UnityEngine.Object getObject(string resName)
        {
            return mObject;
        }

        public virtual UnityEngine.Shader getShader(string shaderUniqueId, string assetBundlePath)
        {
            // assetBundlePath is ignored here. Shader.Find returns null when no shader has that
            // name.
            return UnityEngine.Shader.Find(shaderUniqueId);
        }

        public virtual void unload()
        {
            mObject = null;
            // Resetting the state makes hasLoadEnd false again.
            mRefCountResLoadResultNotify.getResLoadState().reset();
        }
    }
}
