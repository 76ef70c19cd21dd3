/*
 * Loads an audio resource through the shared music resource manager, using the same request flow
 * as the other loaders. Each load call lets the base class record its callbacks, then asks the
 * manager for the resource only while the loader is invalid. Synchronous loads call onMusicLoaded
 * directly, and asynchronous loads register it with the manager. On success, a separate AudioClip
 * instance is created when mIsNeedInsRes is set. unload destroys that instance only when
 * mIsDestroySelf is set, then returns the resource to the manager. Callers can attach an instance
 * id to the loader, which this class only stores and returns.
 */
namespace SDK.Lib
{
    /*
    * 主要用于音效音乐加载
    */
    public class AuxMusicLoader : AuxLoaderBase
    {
        protected MusicRes mMusicRes;
        /// <summary>
        /// Instantiated copy of the clip, created only when mIsNeedInsRes is set; otherwise it
        /// stays null.
        /// </summary>
        protected UnityEngine.AudioClip mInsAudioClip;
        /// <summary>
        /// Stored and returned only through setUniqueInsId and getUniqueInsId; no other code here
        /// reads it.
        /// </summary>
        protected uint mUniqueInsId;

        public AuxMusicLoader()
        {
            mMusicRes = null;
        }

        public override void dispose()
        {
            base.dispose();
        }

        /// <summary>
        /// Reports the plain clip kind, as opposed to the prefab kind returned by
        /// AuxMusicPrefabLoader.
        /// </summary>
        public override AuxMusicLoaderType getMusicLoaderType()
        {
            return AuxMusicLoaderType.eAMLT_Clip;
        }

        public void setUniqueInsId(uint value)
        {
            mUniqueInsId = value;
        }
        public uint getUniqueInsId()
        {
            return mUniqueInsId;
        }

        public UnityEngine.AudioClip getInsAudioClip()
        {
            return mInsAudioClip;
        }
        /// <summary>
        /// Reads the clip from mMusicRes on every call, so a resource must be held; after a failure
        /// or unload, mMusicRes is null.
        /// </summary>
        public UnityEngine.AudioClip getAudioClip()
        {
            return mMusicRes.getAudioClip(mMusicRes.getPrefabName());
        }

        public override string getOrigPath()
        {
            if (null != mMusicRes)
            {
                return mMusicRes.getOrigPath();
            }

            return mPath;
        }

        public override void syncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle = null, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.syncLoad(path, evtHandle, progressHandle);

            if (isInvalid())
            {
                onStartLoad();

                mMusicRes = Ctx.mInstance.mMusicResMgr.getAndSyncLoadRes(path);

                // The synchronous result is already settled, so it goes straight to the completion
                // handler with id 0.
                onMusicLoaded(mMusicRes, 0);
            }
            else if (hasLoadEnd())
            {
                // Already ended: a null object only re-dispatches to the current handler, without
                // touching state.
                onMusicLoaded(null, 0);
            }
        }

        public override void syncLoad(string path, LuaInterface.LuaTable luaTable, LuaInterface.LuaFunction luaFunction, LuaInterface.LuaFunction progressLuaFunction = null)
        {
            // The progress function is replaced with null here, so the Lua synchronous path
            // registers no progress callback with the base class.
            base.syncLoad(path, luaTable, luaFunction, null);

            if (isInvalid())
            {
                onStartLoad();

                mMusicRes = Ctx.mInstance.mMusicResMgr.getAndSyncLoadRes(path);

                onMusicLoaded(mMusicRes, 0);
            }
            else if (hasLoadEnd())
            {
                onMusicLoaded(null, 0);
            }
        }

        public override void asyncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.asyncLoad(path, evtHandle, progressHandle);

            if (isInvalid())
            {
                onStartLoad();
                // The progress callback is forwarded to the manager only when a progress handler
                // was given.
                if (null == progressHandle)
                {
                    mMusicRes = Ctx.mInstance.mMusicResMgr.getAndAsyncLoadRes(path, onMusicLoaded);
                }
                else
                {
                    mMusicRes = Ctx.mInstance.mMusicResMgr.getAndAsyncLoadRes(path, onMusicLoaded, onProgressEventHandle);
                }
            }
            else if (hasLoadEnd())
            {
                onMusicLoaded(null, 0);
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
                    mMusicRes = Ctx.mInstance.mMusicResMgr.getAndAsyncLoadRes(path, onMusicLoaded);
                }
                else
                {
                    mMusicRes = Ctx.mInstance.mMusicResMgr.getAndAsyncLoadRes(path, onMusicLoaded, onProgressEventHandle);
                }
            }
            else if (hasLoadEnd())
            {
                onMusicLoaded(null, 0);
            }
        }

        /// <summary>
        /// Applies the resource outcome to the loader, then always dispatches this loader to
        /// mEvtHandle when one is set.
        /// </summary>
        public void onMusicLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            if (null != dispObj)
            {
                mMusicRes = dispObj as MusicRes;

                if (mMusicRes.hasSuccessLoaded())
                {
                    onLoaded();

                    if (mIsNeedInsRes)
                    {
                        // The copy is made after onLoaded and before the dispatch, so handlers see
                        // it through getInsAudioClip.
                        mInsAudioClip = mMusicRes.InstantiateObject(mMusicRes.getPrefabName()) as UnityEngine.AudioClip;
                    }
                }
                else if (mMusicRes.hasFailed())
                {
                    onFailed();

                    // A failed resource is released straight away, using the same callback it was
                    // loaded with.
                    Ctx.mInstance.mMusicResMgr.unload(mMusicRes.getResUniqueId(), onMusicLoaded);
                    mMusicRes = null;
                }
            }

            if (null != mEvtHandle)
            {
                mEvtHandle.dispatchEvent(this);
            }
        }

        public override void unload()
        {
            // The instance clip is destroyed and dropped only when the loader owns it as its own
            // instance.
            if(mIsDestroySelf)
            {
                // When mIsDestroySelf is not set, mInsAudioClip is neither destroyed nor cleared
                // here.
                if(null != mInsAudioClip)
                {
                    UnityEngine.Object.Destroy(mInsAudioClip);
                    mInsAudioClip = null;
                }
            }

            // The resource goes back to the manager after the instance clip is handled, and before
            // base.unload.
            if (null != mMusicRes)
            {
                Ctx.mInstance.mMusicResMgr.unload(mMusicRes.getResUniqueId(), onMusicLoaded);
                mMusicRes = null;
            }

            base.unload();
        }
    }
}
