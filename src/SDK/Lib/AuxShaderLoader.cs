/*
 * Loads a shader resource through the shared shader manager, synchronously or asynchronously, with
 * C# or Lua callbacks, and hands out the Shader taken from it. Each load method runs the base load
 * first. It then starts a manager load only when the loader is invalid, or replays completion when
 * loading has already ended. onShaderLoaded is the single completion point for all four paths: it
 * sets the loaded or failed state, releases the resource on failure, and dispatches mEvtHandle.
 * unload returns the held resource to the manager before the base cleanup.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class AuxShaderLoader : AuxLoaderBase
    {
        protected ShaderRes mShaderRes;
        /// <summary>
        /// Filled by the first getShader call; later calls return this cached value without
        /// consulting mShaderRes, even when given different arguments.
        /// </summary>
        protected Shader mShader;

        public AuxShaderLoader()
            : base()
        {
            mShaderRes = null;
            mShader = null;
        }
        public override void dispose()
        {
            base.dispose();
        }
        // once you call this interface, the mShaderRes will be deleted by upper-module. BE CAREFUL!
        public Shader getShader(string shaderUniqueId, string assetBundlePath)
        {
            // On the first call mShaderRes must be set, which means a load has succeeded; it is
            // null before loading, after failure and after unload.
            if (null == mShader)
            {
                mShader = mShaderRes.getShader(shaderUniqueId, assetBundlePath);
            }
            return mShader;
        }
        public override string getOrigPath()
        {
            // Falls back to the requested path when no resource is held, for example before
            // loading, after a failure or after unload.
            string tmpOrigPath = mPath;
            if (null != mShaderRes)
            {
                tmpOrigPath = mShaderRes.getOrigPath();
            }
            return tmpOrigPath;
        }

        // sync load
        public override void syncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle = null, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.syncLoad(path, evtHandle, progressHandle);

            // An invalid loader starts a fresh load. A finished one passes null to onShaderLoaded,
            // which keeps mShaderRes and only re-dispatches the event. A load still in progress
            // gets no action here.
            if (this.isInvalid())
            {
                onStartLoad();
                // No callbacks are registered for a sync load, so completion is triggered directly
                // with the returned resource; the unique id 0 is not read by onShaderLoaded.
                mShaderRes = Ctx.mInstance.mShaderMgr.getAndSyncLoadRes(path, null, null);
                onShaderLoaded(mShaderRes, 0);
            }
            else if (this.hasLoadEnd())
            {
                onShaderLoaded(null, 0);
            }
        }
        public override void syncLoad(string path, LuaInterface.LuaTable luaTable, LuaInterface.LuaFunction luaFunction, LuaInterface.LuaFunction progressLuaFunction = null)
        {
            base.syncLoad(path, luaTable, luaFunction, progressLuaFunction);

            if (this.isInvalid())
            {
                onStartLoad();
                mShaderRes = Ctx.mInstance.mShaderMgr.getAndSyncLoadRes(path, null, null);
                onShaderLoaded(mShaderRes, 0);
            }
            else if (this.hasLoadEnd())
            {
                onShaderLoaded(null, 0);
            }
        }

        // async load
        public override void asyncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.asyncLoad(path, evtHandle, progressHandle);

            if (this.isInvalid())
            {
                onStartLoad();
                // The progress forwarder is registered only when the caller supplied a progress
                // handler.
                if (null == progressHandle)
                {
                    mShaderRes = Ctx.mInstance.mShaderMgr.getAndAsyncLoadRes(path, onShaderLoaded, null);
                }
                else
                {
                    mShaderRes = Ctx.mInstance.mShaderMgr.getAndAsyncLoadRes(path, onShaderLoaded, onProgressEventHandle);
                }
            }
            else if (this.hasLoadEnd())
            {
                onShaderLoaded(null, 0);
            }
        }
        public override void asyncLoad(string path, LuaInterface.LuaTable luaTable, LuaInterface.LuaFunction luaFunction, LuaInterface.LuaFunction progressLuaFunction = null)
        {
            base.asyncLoad(path, luaTable, luaFunction, progressLuaFunction);

            if (this.isInvalid())
            {
                onStartLoad();

                // The progress forwarder is registered only when a Lua progress function was
                // given.
                if (null == progressLuaFunction)
                {
                    mShaderRes = Ctx.mInstance.mShaderMgr.getAndAsyncLoadRes(path, onShaderLoaded, null);
                }
                else
                {
                    mShaderRes = Ctx.mInstance.mShaderMgr.getAndAsyncLoadRes(path, onShaderLoaded, onProgressEventHandle);
                }
            }
            else if (this.hasLoadEnd())
            {
                onShaderLoaded(null, 0);
            }
        }
        public void onShaderLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            // A null argument means replay, so the load state is left as it is.
            if (null != dispObj)
            {
                // dispObj must be a ShaderRes, because the result of the as-cast is used without a
                // null check.
                mShaderRes = dispObj as ShaderRes;
                if (mShaderRes.hasSuccessLoaded())
                {
                    this.onLoaded();
                }
                else if (mShaderRes.hasFailed())
                {
                    // onFailed runs first. Then the manager reference is released and the field is
                    // cleared, so neither getOrigPath nor unload uses the failed resource again.
                    this.onFailed();
                    // need to unload this shader from mShaderMgr to clear "reference count"
                    Ctx.mInstance.mShaderMgr.unload(mShaderRes.getResUniqueId(), onShaderLoaded);
                    mShaderRes = null;
                }
            }
            // Runs on success, on failure and on every replay.
            if (null != mEvtHandle)
            {
                mEvtHandle.dispatchEvent(this);
            }
        }
        public override void unload()
        {
            if (null != mShaderRes)
            {
                // Releases the reference taken by getAndSyncLoadRes or getAndAsyncLoadRes.
                // Clearing the field stops a second unload from releasing it again.
                Ctx.mInstance.mShaderMgr.unload(mShaderRes.getResUniqueId(), onShaderLoaded);
                mShaderRes = null;
            }
            base.unload();
        }
    }
}
