/*
 * Runs a one-time preload of a fixed set of scene prefabs. loadNeed, guarded by mIsPreLoad, calls
 * loadOneNeed for each path with its entity type. loadOneNeed registers a PreLoadSceneEntityItem
 * under the path, asks for 30 instances and starts its load. Items are keyed by path, so a path
 * already present is skipped, including one added earlier through
 * addOrCreatePreLoadSceneEntityItem.
 */
namespace SDK.Lib
{
    /**预加载资源系统*/
    public class PreLoadSys
    {
        /**预加载的3D场景物体*/
        protected MKeyIndexList<string, PreLoadSceneEntityItem> mPreLoadSceneEntityItemDic;

        /// <summary>
        /// Set on the first loadNeed call and never cleared, so later calls do nothing.
        /// </summary>
        protected bool mIsPreLoad;

        public PreLoadSys()
        {
            this.mPreLoadSceneEntityItemDic = new MKeyIndexList<string, PreLoadSceneEntityItem>();
            this.mIsPreLoad = false;
        }

        public void init()
        {
        }

        public void dispose()
        {
        }

        /// <summary>
        /// Returns the item stored under uniqueId, creating and storing an empty one if none
        /// exists; a created item is neither configured nor loaded here.
        /// </summary>
        public PreLoadSceneEntityItem addOrCreatePreLoadSceneEntityItem(string uniqueId)
        {
            PreLoadSceneEntityItem infoTmp = null;
            if (!this.mPreLoadSceneEntityItemDic.ContainsKey(uniqueId))
            {
                infoTmp = new PreLoadSceneEntityItem();
                this.mPreLoadSceneEntityItemDic.add(uniqueId, infoTmp);
            }
            else
            {
                infoTmp = this.mPreLoadSceneEntityItemDic.value(uniqueId);
            }

            return infoTmp;
        }

        public void loadNeed()
        {
            if (!this.mIsPreLoad)
            {
                // Set before the loads begin, so a nested call made during them returns at once.
                this.mIsPreLoad = true;

                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log("PreLoadSys::loadNeed, start", LogTypeId.eLogPreLoad);
                }

                string resPathTmp = string.Empty;

                // Each path is paired with the entity type its loader uses, and the same path
                // string becomes the dictionary key.
                resPathTmp = "World/Model/AbandonPlane.prefab";
                loadOneNeed(resPathTmp, EntityType.eAbandonPlane);

                resPathTmp = "World/Model/BoomPlane.prefab";
                loadOneNeed(resPathTmp, EntityType.eBoomPlane);

                resPathTmp = "World/Model/FlyBullet_Line.prefab";
                loadOneNeed(resPathTmp, EntityType.eFlyBullet);

                resPathTmp = "World/Model/FlyBulletBlockPlace.prefab";
                loadOneNeed(resPathTmp, EntityType.eFlyBulletFlock);

                resPathTmp = "World/Model/MeteStone.prefab";
                loadOneNeed(resPathTmp, EntityType.eMeteStone);

                resPathTmp = "World/Model/PlayerMain.prefab";
                loadOneNeed(resPathTmp, EntityType.ePlayerMainChild);

                resPathTmp = "World/Model/PlayerMainPlace.prefab";
                loadOneNeed(resPathTmp, EntityType.ePlayerMain);

                resPathTmp = "World/Model/PlayerOther.prefab";
                loadOneNeed(resPathTmp, EntityType.ePlayerOtherChild);

                resPathTmp = "World/Model/SnowBlock.prefab";
                loadOneNeed(resPathTmp, EntityType.eSnowBlock);

                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log("PreLoadSys::loadNeed, end", LogTypeId.eLogPreLoad);
                }
            }

            return;
        }

        protected void loadOneNeed(string path, EntityType entityType)
        {
            // Because the key is the path, a second call with the same path only logs that it
            // already exists.
            if (!this.mPreLoadSceneEntityItemDic.ContainsKey(path))
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("PreLoadSys::loadOneNeed, start load one, path = {0}", path), LogTypeId.eLogPreLoad);
                }

                // The path is known to be absent here, so this call always creates a new item.
                PreLoadSceneEntityItem infoTmp = this.addOrCreatePreLoadSceneEntityItem(path);
                infoTmp.setEntityType(entityType);
                infoTmp.setResPath(path);
                // Asks for 30 instances of each prefab: the first load plus 29 made after it
                // succeeds.
                infoTmp.setInsNum(30);
                infoTmp.init();
                // The setters above must run before load, because load copies the path and type
                // into the loader.
                infoTmp.load();
            }
            else
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("PreLoadSys::loadOneNeed, res already exist, path = {0}", path), LogTypeId.eLogPreLoad);
                }
            }

            return;
        }
    }
}
