/*
 * Loads a scene background prefab and uses its instance as this component's game object. `load`
 * asks the current scene's config for the prefab path at `mIndex` and compares it with the last
 * path it requested. Only when the path differs does it drop the previous loader and start an
 * asynchronous load through a new one. `onResLoaded` then takes the instanced object from that
 * loader, and `dispose` releases the loader.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class MTwoDTerrainRender : AuxComponent
    {
        protected AuxPrefabLoader mAuxPrefabLoader = null;
        protected string mResPath = null;

        /// <summary>
        /// Index passed to the scene config to pick the background prefab; call `setIndex` before
        /// `load`.
        /// </summary>
        protected int mIndex;

        public MTwoDTerrainRender() : base(null)
        {
            mIndex = 0;
        }
        public override void init()
        {
            base.init();
            // An empty path makes the first `load` differ from any non-empty configured path, so
            // that load always proceeds.
            mResPath = string.Empty;
        }
        public override void dispose()
        {
            releaseRes();
            base.dispose();
        }

        protected void releaseRes()
        {
            if (mAuxPrefabLoader != null)
            {
                mAuxPrefabLoader.deleteObject();
                mAuxPrefabLoader = null;
            }
        }

        public void setIndex(int value)
        {
            mIndex = value;
        }

        public void load()
        {
            // While the shared effect state is true, no loading is done and any current background
            // stays as it is.
            if (Ctx.mInstance.mShareData.getEffectState() == true)
            {
                return;
            }

            // Reloads only on a path change; calling `load` again for the same index and scene
            // config does nothing.
            if (mResPath != Ctx.mInstance.mSceneSys.getCurScene().getSceneCfg().getBgTexturePrefab(mIndex))
            {
                mResPath = Ctx.mInstance.mSceneSys.getCurScene().getSceneCfg().getBgTexturePrefab(mIndex);
                if (mAuxPrefabLoader != null)
                {
                    // The old loader is disposed before its replacement is created, so at most one
                    // load is outstanding per component.
                    mAuxPrefabLoader.dispose();
                    mAuxPrefabLoader = null;
                }
                if (mAuxPrefabLoader == null)
                {
                    mAuxPrefabLoader = AuxLoaderBase.newObject<AuxPrefabLoader>(mResPath, true);

                    mAuxPrefabLoader.setDestroySelf(true);
                    mAuxPrefabLoader.setIsNeedInsRes(true);
                    mAuxPrefabLoader.setIsInsNeedCoroutine(true);
                    mAuxPrefabLoader.setIsInitOrientPos(false);
                    mAuxPrefabLoader.setIsDontDestroyOnLoad(true);
                    mAuxPrefabLoader.setIsFakePos(false);        
                }
                // Completion is reported to `onResLoaded` on this component.
                mAuxPrefabLoader.asyncLoad(mResPath, new MEventDispatchAction<IDispatchObject>(onResLoaded), null);
            }
        }

        public void onResLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            selfGo = mAuxPrefabLoader.getGameObject();
        }
    }
}
