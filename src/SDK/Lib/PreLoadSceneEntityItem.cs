/*
 * Preloads one scene prefab. load starts a synchronous load of mResPath through a pooled
 * AuxScenePrefabLoader, with onResLoaded as the callback. On success, the callback makes mInsNum -
 * 1 further loaders for the same path and entity type, each loaded, given postInitLogic and
 * deleteObject in turn. The first loader gets postInitLogic and deleteObject whether or not it
 * succeeded, and the field is then cleared.
 */
namespace SDK.Lib
{
    /**预加载3D场景物体*/
    public class PreLoadSceneEntityItem : PreLoadItemBase
    {
        protected EntityType mEntityType;

        protected AuxScenePrefabLoader mAuxScenePrefabLoader;

        public PreLoadSceneEntityItem()
        {
        }

        public override void init()
        {
        }

        public override void dispose()
        {
        }

        /**获取场景物体的类型(用于加载只含渲染体的预制物)*/
        public EntityType getEntityType()
        {
            return mEntityType;
        }

        /**设置场景物体的类型(用于加载只含渲染体的预制物)*/
        public void setEntityType(EntityType value)
        {
            mEntityType = value;
        }

        public void load()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("PreLoadSceneEntityItem::load, start load one, path = {0}", mResPath), LogTypeId.eLogPreLoad);
            }

            // setEntityType and setResPath must be called before load, because their values are
            // copied into the loader here.
            this.mAuxScenePrefabLoader = AuxLoaderBase.newObject<AuxScenePrefabLoader>(string.Empty);
            this.mAuxScenePrefabLoader.setEntityType(this.mEntityType);
            this.mAuxScenePrefabLoader.setDestroySelf(true);
            this.mAuxScenePrefabLoader.setIsInsNeedCoroutine(false);
            this.mAuxScenePrefabLoader.syncLoad(this.mResPath,
                onResLoaded);
        }

        public void onResLoaded(SDK.Lib.IDispatchObject dispObj, uint eventId)
        {
            // The loader is taken from the dispatched object, so the code below works on the
            // loader that raised the event.
            this.mAuxScenePrefabLoader = dispObj as AuxScenePrefabLoader;
            if (this.mAuxScenePrefabLoader.hasSuccessIns())
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("PreLoadSceneEntityItem::onResLoaded, success, path = {0}", mResPath), LogTypeId.eLogPreLoad);
                }

                AuxScenePrefabLoader auxScenePrefabLoaderTmp = null;
                // Example: with mInsNum 30 this runs 29 times; with mInsNum 1 or less it does not
                // run, leaving only the first load.
                for(int i = 0; i < mInsNum - 1; ++i)
                {
                    auxScenePrefabLoaderTmp = AuxLoaderBase.newObject<AuxScenePrefabLoader>(string.Empty);
                    auxScenePrefabLoaderTmp.setEntityType(this.mEntityType);
                    auxScenePrefabLoaderTmp.setDestroySelf(true);
                    auxScenePrefabLoaderTmp.setIsInsNeedCoroutine(false);
                    // No callback is passed here, so each extra loader is finished by the next two
                    // calls rather than through onResLoaded.
                    auxScenePrefabLoaderTmp.syncLoad(this.mResPath);
                    auxScenePrefabLoaderTmp.postInitLogic();
                    auxScenePrefabLoaderTmp.deleteObject();
                    auxScenePrefabLoaderTmp = null;
                }
            }
            else
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("PreLoadSceneEntityItem::onResLoaded, error, path = {0}", mResPath), LogTypeId.eLogPreLoad);
                }
            }

            this.mAuxScenePrefabLoader.postInitLogic();
            this.mAuxScenePrefabLoader.deleteObject();
            this.mAuxScenePrefabLoader = null;
        }
    }
}
