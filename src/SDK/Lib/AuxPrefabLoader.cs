/*
 * Loads a prefab through the resource manager, optionally instantiates it, and then dispatches the
 * end event with this loader. Each load overload registers handlers in the base and then calls
 * loadPrefab. loadPrefab starts a load only when the state is invalid; when the load has already
 * ended it replays onPrefabLoaded with no item so the new handlers fire at once; while loading it
 * only adds handlers. unload destroys the instance when allowed and hands back the resource
 * reference. putInPool hides the instance or moves it far away instead of destroying it.
 */
using System.Collections;
using LuaInterface;
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 预制加载器：经 ResLoadMgr 加载预制模板，需要时实例化一个，放进缓存池时实例隐藏
    /// </summary>
    public class AuxPrefabLoader : AuxLoaderBase
    {
        /// <summary>
        /// The instance made from the template; it stays null when instantiation is off, deferred
        /// or failed.
        /// </summary>
        public GameObject mSelfGo;
        protected ResItem mResItem;
        protected GameObject mPrefabTmpl;
        protected bool mIsInitOrientPos;        // 实例化后位置、旋转归零，缩放归一
        protected bool mIsDontDestroyOnLoad;
        protected bool mIsFakePos;              // 放进缓存池时移到远处而不隐藏

        public AuxPrefabLoader()
        {
            mSelfGo = null;
            mResItem = null;
            mPrefabTmpl = null;
        }

        public void setIsInitOrientPos(bool value)
        {
            mIsInitOrientPos = value;
        }

        public void setIsDontDestroyOnLoad(bool value)
        {
            mIsDontDestroyOnLoad = value;
        }

        public void setIsFakePos(bool value)
        {
            mIsFakePos = value;
        }

        public GameObject getGameObject()
        {
            return mSelfGo;
        }

        public GameObject getPrefabTmpl()
        {
            return mPrefabTmpl;
        }

        public override void syncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle = null, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.syncLoad(path, evtHandle, progressHandle);
            loadPrefab(path, false);
        }

        public override void syncLoad(string path, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction = null)
        {
            base.syncLoad(path, luaTable, luaFunction, progressLuaFunction);
            loadPrefab(path, false);
        }

        public override void asyncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.asyncLoad(path, evtHandle, progressHandle);
            loadPrefab(path, true);
        }

        public override void asyncLoad(string path, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction = null)
        {
            base.asyncLoad(path, luaTable, luaFunction, progressLuaFunction);
            loadPrefab(path, true);
        }

        protected void loadPrefab(string path, bool isAsync)
        {
            if (isInvalid())
            {
                onStartLoad();
                LoadParam loadParam = Ctx.mInstance.mPoolSys.newObject<LoadParam>();
                loadParam.setPath(path);
                // Async loads run both the file load and the resource step in coroutines; sync
                // loads do neither.
                loadParam.mLoadNeedCoroutine = isAsync;
                loadParam.mResNeedCoroutine = isAsync;
                // The same onPrefabLoaded is later passed to mResLoadMgr.unload when the reference
                // is handed back.
                loadParam.mLoadEventHandle = onPrefabLoaded;
                Ctx.mInstance.mResLoadMgr.loadAsset(loadParam, true);
                Ctx.mInstance.mPoolSys.deleteObj(loadParam);
            }
            else if (hasLoadEnd())
            {
                // Passing null skips all item handling, so only the end event goes out to the
                // handlers just added; a loader that ended in failure replays the same way.
                onPrefabLoaded(null, 0);
            }
        }

        public void onPrefabLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            if (null != dispObj)
            {
                mResItem = dispObj as ResItem;
                // An item that is neither loaded nor failed changes nothing here and still reaches
                // the dispatch below.
                if (mResItem.hasSuccessLoaded())
                {
                    onLoaded();
                    // The template is looked up by the item's prefab name and may be null when no
                    // GameObject is found under that name.
                    mPrefabTmpl = mResItem.getObject(mResItem.getPrefabName()) as GameObject;
                    if (mIsNeedInsRes)
                    {
                        if (mIsInsNeedCoroutine)
                        {
                            Ctx.mInstance.mCoroutineMgr.StartCoroutine(insNextFrame());
                            // Returning here leaves the end event to insNextFrame, so handlers are
                            // not told twice.
                            return;
                        }
                        insPrefab();
                    }
                }
                else if (mResItem.hasFailed())
                {
                    onFailed();
                    // On failure the reference is handed back and the item dropped, but the end
                    // event is still dispatched so handlers can check hasFailed.
                    Ctx.mInstance.mResLoadMgr.unload(mResItem.getResUniqueId(), onPrefabLoaded);
                    mResItem = null;
                }
            }

            mEvtHandle.dispatchEvent(this);
        }

        protected IEnumerator insNextFrame()
        {
            yield return null;
            // If unload ran during the frame's wait, mResItem is null and neither an instance nor
            // an end event is produced.
            if (null != mResItem)
            {
                insPrefab();
                mEvtHandle.dispatchEvent(this);
            }
        }

        protected void insPrefab()
        {
            // With no template, instantiation is marked failed and mSelfGo stays null.
            mSelfGo = null == mPrefabTmpl ? null : Object.Instantiate(mPrefabTmpl);
            if (null == mSelfGo)
            {
                mResLoadState.setInsFailed();
                return;
            }
            mResLoadState.setSuccessIns();
            if (mIsInitOrientPos)
            {
                // The instance has no parent here, so these local values are also its world
                // position, rotation and scale.
                mSelfGo.transform.localPosition = Vector3.zero;
                mSelfGo.transform.localRotation = Quaternion.identity;
                mSelfGo.transform.localScale = Vector3.one;
            }
            if (mIsDontDestroyOnLoad)
            {
                Object.DontDestroyOnLoad(mSelfGo);
            }
        }

        public override void unload()
        {
            // With mIsDestroySelf off the instance is left in the scene and only forgotten.
            if (mIsDestroySelf && null != mSelfGo)
            {
                Object.Destroy(mSelfGo);
            }
            mSelfGo = null;
            mPrefabTmpl = null;
            // 加载中的也要还回引用
            if (null != mResItem || ResLoadStateCV.eLoading == mResLoadState.getResLoadState())
            {
                // This release uses mPath, while the failure branch in onPrefabLoaded uses the
                // item's unique id.
                Ctx.mInstance.mResLoadMgr.unload(mPath, onPrefabLoaded);
                mResItem = null;
            }
            base.unload();
        }

        public override void putInPool()
        {
            base.putInPool();
            if (null != mSelfGo)
            {
                if (mIsFakePos)
                {
                    // Moving the instance far away leaves it active, so it is not reactivated in
                    // getFromPool.
                    mSelfGo.transform.position = new Vector3(-10000.0f, -10000.0f, -10000.0f);
                }
                else
                {
                    mSelfGo.SetActive(false);
                }
            }
        }

        public override void getFromPool()
        {
            base.getFromPool();
            // Only instances that putInPool deactivated are switched back on.
            if (null != mSelfGo && !mIsFakePos)
            {
                mSelfGo.SetActive(true);
            }
        }
    }
}
