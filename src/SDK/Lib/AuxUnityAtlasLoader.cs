/*
 * Loads an atlas through the global atlas manager and serves sprites and image items from the
 * AtlasScriptRes it gets back. The four load methods (sync or async, with C# or Lua callbacks)
 * each run the base load first and then start an atlas load only when the loader is invalid. If
 * the load has already ended, they only re-dispatch completion. Every path finishes in
 * onAtlasScriptLoaded, which sets loaded or failed state and then notifies mEvtHandle. The atlas
 * is handed back to the manager when its last referenced image item is unloaded, when loading
 * fails, or on unload.
 */
using UnityEngine;
using LuaInterface;

namespace SDK.Lib
{
    /// <summary> 
    /// Unity图集加载器.
    /// </summary>
    public class AuxUnityAtlasLoader : AuxLoaderBase
    {
		/// <summary>
		/// Null until a load returns a resource, and again after failure, unload, or release of the
		/// last referenced image.
		/// </summary>
		protected AtlasScriptRes		mAtlasScriptRes;
        /// <summary>
        /// mSprite and mSpriteName form the one-entry cache that getSprite uses; unload resets
        /// both.
        /// </summary>
        protected Sprite                mSprite;
        protected string                mSpriteName;

        public AuxUnityAtlasLoader() : base()
        {
            mAtlasScriptRes = null;
            mSprite = null;
            mSpriteName = string.Empty;
        }

        public override void dispose()
        {
            base.dispose();
        }

        public Sprite getSprite(string spriteName)
        {
            // Caches the last requested name: a repeated name returns the cached sprite without
            // asking the atlas again, unless no sprite was found for it.
            if(spriteName != mSpriteName || null == mSprite)
            {
                // The name is recorded even when no atlas is loaded or the name is empty; with no
                // sprite held, a later call with the same name asks the atlas again, so a call made
                // while the atlas is still loading gets the sprite once it has loaded.
                mSpriteName = spriteName;

                if (mAtlasScriptRes != null 
                    && (string.IsNullOrEmpty(spriteName) != true)
                    )
                {
                    mSprite = mAtlasScriptRes.getSprite(spriteName);
                }
            }

            return mSprite;
        }


        /// <summary>
        /// Unlike getSprite, nothing is cached: each call asks the atlas, and the result is null
        /// when no atlas is held or the name is empty.
        /// </summary>
        public ImageItem getImage(string spriteName)
        {
            ImageItem result = null;

            if (mAtlasScriptRes != null
                 && (string.IsNullOrEmpty(spriteName) != true)
                 )
            {
                result = mAtlasScriptRes.getImage(spriteName);
            }
            return result;
        }

        /// <summary>
        /// Falls back to the requested path until an atlas resource is held, then reports the
        /// atlas's own path.
        /// </summary>
        public override string getOrigPath()
        {
            string origPath = mPath;
            if(mAtlasScriptRes != null)
            {
                origPath = mAtlasScriptRes.getOrigPath();
            }

            return origPath;
        }

        /// <summary> 
        /// 卸载图片.
        /// </summary>
        public void unloadImage(string spriteName, MEventDispatchAction<IDispatchObject> loadEventHandle)
        {
			if (mAtlasScriptRes != null)
			{
				mAtlasScriptRes.unloadImage(spriteName, loadEventHandle);

				// Once no image item in the atlas is still referenced, the whole atlas is released
				// and the field cleared, so getImage returns null from then on.
				if(mAtlasScriptRes.isHasRefImageItem() != true)
				{
					// Passes the same completion handler that the async loads register.
					Ctx.mInstance.mAtlasMgr.unload(mAtlasScriptRes.getResUniqueId(), new MEventDispatchAction<IDispatchObject>(onAtlasScriptLoaded));
					mAtlasScriptRes = null;
				}
			}
			else
			{
				if (MacroDef.ENABLE_ERROR)
				{
					Ctx.mInstance.mLogSys.error( string.Format("AtlasMgr::unloadImage, error, spriteName = {0}", spriteName), LogTypeId.eErrorResLoader);
				}
			}
		}

		/// <summary> 
		/// 卸载图片.
		/// </summary>
		public void unloadImage(ImageItem imageItem, MEventDispatchAction<IDispatchObject> loadEventHandle)
		{
            // Goes through the name overload, so the image is released from this loader's atlas,
            // not from the atlas the item reports.
            if (imageItem != null
                && imageItem.getAtlasScriptRes() != null
                )
            {
                unloadImage(imageItem.getSpriteName(), loadEventHandle);
            }
            else
            {
                if (MacroDef.ENABLE_ERROR)
                {
                    Ctx.mInstance.mLogSys.error("AtlasMgr::unloadImage, error, imageItem", LogTypeId.eErrorResLoader);
                }
            }
		}

        public override void syncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle = null, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.syncLoad(path, evtHandle, progressHandle);

            // A new load starts only from the invalid state. A finished load gets a null
            // re-dispatch, so a newly added handler still hears completion. In any other state
            // nothing is started or dispatched here.
            if (isInvalid())
            {
                onStartLoad();

                // The sync call returns the resource directly, with no callbacks, so completion is
                // invoked by hand with uniqueId 0.
                mAtlasScriptRes = Ctx.mInstance.mAtlasMgr.getAndSyncLoadRes(path, null, null);

                onAtlasScriptLoaded(mAtlasScriptRes, 0);
            }
            else if (hasLoadEnd())
            {
                onAtlasScriptLoaded(null, 0);
            }
        }

        public override void syncLoad(string path, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction = null)
        {
            base.syncLoad(path, luaTable, luaFunction, progressLuaFunction);

            if (isInvalid())
            {
                onStartLoad();

                mAtlasScriptRes = Ctx.mInstance.mAtlasMgr.getAndSyncLoadRes(path, null, null);

                onAtlasScriptLoaded(mAtlasScriptRes, 0);
            }
            else if (hasLoadEnd())
            {
                onAtlasScriptLoaded(null, 0);
            }
        }

        public override void asyncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.asyncLoad(path, evtHandle, progressHandle);

            if (isInvalid())
            {
                onStartLoad();

                // This loader's progress handler is registered only when the caller supplied one.
                if (null == progressHandle)
                {
                    mAtlasScriptRes = Ctx.mInstance.mAtlasMgr.getAndAsyncLoadRes(path, new MEventDispatchAction<IDispatchObject>(onAtlasScriptLoaded), null);
                }
                else
                {
                    mAtlasScriptRes = Ctx.mInstance.mAtlasMgr.getAndAsyncLoadRes(path, new MEventDispatchAction<IDispatchObject>(onAtlasScriptLoaded), new MEventDispatchAction<IDispatchObject>(onProgressEventHandle));
                }
            }
            else if (hasLoadEnd())
            {
                onAtlasScriptLoaded(null, 0);
            }
        }

        public override void asyncLoad(string path, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction = null)
        {
            base.asyncLoad(path, luaTable, luaFunction, progressLuaFunction);

            if (isInvalid())
            {
                onStartLoad();

                // Mirrors the C# overload, with the Lua progress function deciding whether
                // progress is forwarded.
                if (null == progressLuaFunction)
                {
                    mAtlasScriptRes = Ctx.mInstance.mAtlasMgr.getAndAsyncLoadRes(path, new MEventDispatchAction<IDispatchObject>(onAtlasScriptLoaded), null);
                }
                else
                {
                    mAtlasScriptRes = Ctx.mInstance.mAtlasMgr.getAndAsyncLoadRes(path, new MEventDispatchAction<IDispatchObject>(onAtlasScriptLoaded), new MEventDispatchAction<IDispatchObject>(onProgressEventHandle));
                }
            }
            else if (hasLoadEnd())
            {
                onAtlasScriptLoaded(null, 0);
            }
        }


        /// <summary> 
        /// 图集加载结束.
        /// </summary>
        public void onAtlasScriptLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            // A null argument comes from the re-dispatch for an already ended load: state is left
            // as is and only the event fires.
            if (dispObj != null)
            {
                mAtlasScriptRes = dispObj as AtlasScriptRes;

                // A resource that has neither succeeded nor failed changes no state here; the
                // event is still dispatched.
                if (mAtlasScriptRes.hasSuccessLoaded())
                {
                    onLoaded();
                }
				else if(mAtlasScriptRes.hasFailed())
				{
                    onFailed();
                    // The failed atlas is released at once, so getSprite, getImage and unload find
                    // nothing to use or release.
                    Ctx.mInstance.mAtlasMgr.unload(mAtlasScriptRes.getResUniqueId(), new MEventDispatchAction<IDispatchObject>(onAtlasScriptLoaded));
                    mAtlasScriptRes = null;
				}
			}

            // Dispatched in every case, and the loader itself is passed to the handler, not the
            // atlas resource.
            if (mEvtHandle != null)
            {
                mEvtHandle.dispatchEvent(this);
            }
        }

        public override void unload()
        {
            // The atlas release and sprite-cache reset happen only when an atlas is held;
            // base.unload runs afterwards either way.
            if(mAtlasScriptRes != null)
            {
                Ctx.mInstance.mAtlasMgr.unload(mAtlasScriptRes.getResUniqueId(), new MEventDispatchAction<IDispatchObject>(onAtlasScriptLoaded));

                mAtlasScriptRes = null;
                mSprite = null;
                mSpriteName = string.Empty;
            }

            base.unload();
        }
    }
}
