/*
 * Wraps a material resource held by the shared material manager, so that each load request gets
 * one loader object. Each load entry point first lets the base class record the path and
 * callbacks. Only while the loader is invalid does it mark the start of loading and ask the
 * manager for the resource. Synchronous loads feed the returned resource straight into
 * onMatLoaded, while asynchronous loads hand onMatLoaded to the manager as the completion
 * callback. When a load has already ended, onMatLoaded runs with null so the stored handler still
 * fires. unload returns the resource to the manager.
 */
namespace SDK.Lib
{
    /*
     * 主要用于材质加载器
     */
    public class AuxMaterialLoader : AuxLoaderBase
    {
        /// <summary>
        /// Resource handle from the material manager; it is null before loading, after a failure
        /// and after unload.
        /// </summary>
        protected MatRes mMatRes;
        /// <summary>
        /// Set from mMatRes only on a successful load, and cleared together with mMatRes.
        /// </summary>
        protected UnityEngine.Material mMaterial;

        public AuxMaterialLoader()
        {
            mMatRes = null;
            mMaterial = null;
        }

        public override void dispose()
        {
            base.dispose();
        }

        public UnityEngine.Material getMaterial()
        {
            return mMaterial;
        }

        /// <summary>
        /// Once a resource is held, its own original path wins; before that, the path recorded by
        /// the base class is returned.
        /// </summary>
        public override string getOrigPath()
        {
            if(null != mMatRes)
            {
                return mMatRes.getOrigPath();
            }

            return mPath;
        }

        public override void syncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle = null, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.syncLoad(path, evtHandle, progressHandle);

            if(isInvalid())
            {
                onStartLoad();

                // The synchronous call returns the resource already settled, so it goes straight
                // to onMatLoaded with id 0.
                mMatRes = Ctx.mInstance.mMatMgr.getAndSyncLoadRes(path);

                onMatLoaded(mMatRes, 0);
            }
            else if(hasLoadEnd())
            {
                // A null object leaves the loader state untouched, and only re-dispatches to the
                // handler that was just registered.
                onMatLoaded(null, 0);
            }
        }

        public override void syncLoad(string path, LuaInterface.LuaTable luaTable, LuaInterface.LuaFunction luaFunction, LuaInterface.LuaFunction progressLuaFunction = null)
        {
            base.syncLoad(path, luaTable, luaFunction, progressLuaFunction);

            if (isInvalid())
            {
                onStartLoad();

                mMatRes = Ctx.mInstance.mMatMgr.getAndSyncLoadRes(path);

                onMatLoaded(mMatRes, 0);
            }
            else if(hasLoadEnd())
            {
                onMatLoaded(null, 0);
            }
        }

        public override void asyncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.asyncLoad(path, evtHandle, progressHandle);

            if (isInvalid())
            {
                onStartLoad();
                // The progress callback is passed to the manager only when the caller supplied a
                // progress handler.
                if (null == progressHandle)
                {
                    mMatRes = Ctx.mInstance.mMatMgr.getAndAsyncLoadRes(path, onMatLoaded);
                }
                else
                {
                    mMatRes = Ctx.mInstance.mMatMgr.getAndAsyncLoadRes(path, onMatLoaded, onProgressEventHandle);
                }
            }
            else if (hasLoadEnd())
            {
                onMatLoaded(null, 0);
            }
        }

        public override void asyncLoad(string path, LuaInterface.LuaTable luaTable, LuaInterface.LuaFunction luaFunction, LuaInterface.LuaFunction progressLuaFunction = null)
        {
            base.asyncLoad(path, luaTable, luaFunction, progressLuaFunction);

            if (isInvalid())
            {
                onStartLoad();
                if (null == progressLuaFunction)
                {
                    mMatRes = Ctx.mInstance.mMatMgr.getAndAsyncLoadRes(path, onMatLoaded);
                }
                else
                {
                    mMatRes = Ctx.mInstance.mMatMgr.getAndAsyncLoadRes(path, onMatLoaded, onProgressEventHandle);
                }
            }
            else if (hasLoadEnd())
            {
                onMatLoaded(null, 0);
            }
        }

        /// <summary>
        /// Applies the resource outcome to the loader: success fills mMaterial, failure releases
        /// the resource, and a null or unsettled resource changes nothing.
        /// </summary>
        public void onMatLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            if(null != dispObj)
            {
                mMatRes = dispObj as MatRes;
                if (mMatRes.hasSuccessLoaded())
                {
                    onLoaded();

                    // mMaterial is set before the dispatch below, so handlers can read it through
                    // getMaterial.
                    mMaterial = mMatRes.getMat();
                }
                else if (mMatRes.hasFailed())
                {
                    onFailed();

                    // A failed resource is released at once, passing the same callback it was
                    // loaded with, and both references are cleared.
                    Ctx.mInstance.mMatMgr.unload(mMatRes.getResUniqueId(), onMatLoaded);
                    mMatRes = null;
                    mMaterial = null;
                }
            }

            // The dispatch runs on every path, including the null case, and passes this loader as
            // the event object.
            if (null != mEvtHandle)
            {
                mEvtHandle.dispatchEvent(this);
            }
        }

        public override void unload()
        {
            if (null != mMatRes)
            {
                // The resource is released before base.unload runs, passing the same callback that
                // was given when loading.
                Ctx.mInstance.mMatMgr.unload(mMatRes.getResUniqueId(), onMatLoaded);
                mMatRes = null;
                mMaterial = null;
            }

            base.unload();
        }
    }
}
