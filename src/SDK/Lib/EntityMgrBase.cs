/*
 * Owns a set of scene entities, adding itself to the tick manager in init and, in dispose,
 * removing itself and disposing every entity. Entities sit in an ordered list plus two maps, one
 * keyed by unique string id and one by server this-id. addEntity overwrites map entries, so the
 * entity added last under an id is the one found. Update ticks walk a snapshot, so entities may be
 * removed while the pass is running.
 */
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 实体管理器：按加入顺序、唯一 Id 和服务器 Id 查找实体，每帧 tick 所有实体
    /// </summary>
    public class EntityMgrBase : GObject, ITickedObject
    {
        protected UniqueStrIdGen mUniqueStrIdGen;
        protected MList<SceneEntityBase> mSceneEntityList;
        protected Dictionary<string, SceneEntityBase> mId2EntityDic;
        protected Dictionary<uint, SceneEntityBase> mThisId2EntityDic;
        protected bool mIsClientDispose;

        public EntityMgrBase()
        {
            mTypeId = "EntityMgrBase";
            mSceneEntityList = new MList<SceneEntityBase>();
            mId2EntityDic = new Dictionary<string, SceneEntityBase>();
            mThisId2EntityDic = new Dictionary<uint, SceneEntityBase>();
        }

        public virtual void init()
        {
            Ctx.mInstance.mTickMgr.addTick(this);
        }

        public virtual void dispose()
        {
            Ctx.mInstance.mTickMgr.removeTick(this);
            clearAll();
        }

        public void setClientDispose(bool isDispose)
        {
            mIsClientDispose = isDispose;
        }

        public bool isClientDispose()
        {
            return mIsClientDispose;
        }

        public void onTick(float delta, TickMode tickMode)
        {
            // Only update ticks reach the entities; every other tick mode is ignored.
            if (TickMode.eTM_Update == tickMode)
            {
                onTickExec(delta, tickMode);
            }
        }

        protected virtual void onTickExec(float delta, TickMode tickMode)
        {
            // 拷贝后遍历，tick 中删除实体不影响这次遍历
            foreach (SceneEntityBase entity in mSceneEntityList.list().ToArray())
            {
                // Entities removed earlier in the same pass are skipped; ones added during the
                // pass wait for the next tick, because the snapshot doesn't hold them.
                if (mSceneEntityList.Contains(entity))
                {
                    entity.onTick(delta, tickMode);
                }
            }
        }

        public void addEntity(SceneEntityBase entity)
        {
            // Adding the same entity again leaves the list unchanged and just rewrites both map
            // entries.
            if (!mSceneEntityList.Contains(entity))
            {
                mSceneEntityList.Add(entity);
            }
            mId2EntityDic[entity.getEntityUniqueId()] = entity;
            mThisId2EntityDic[entity.getThisId()] = entity;
        }

        public virtual void removeEntity(SceneEntityBase entity)
        {
            removeObject(entity);
            // The unique-id entry is removed without checking which entity it maps to.
            mId2EntityDic.Remove(entity.getEntityUniqueId());
            // 同一个服务器 Id 已经换成别的实体时不删
            SceneEntityBase entityByThisId;
            // Example: A and B both have this-id 7 and B was added last; removing A leaves 7
            // mapped to B.
            if (mThisId2EntityDic.TryGetValue(entity.getThisId(), out entityByThisId) && entityByThisId == entity)
            {
                mThisId2EntityDic.Remove(entity.getThisId());
            }
        }

        protected void removeObject(SceneEntityBase entity)
        {
            mSceneEntityList.Remove(entity);
        }

        public string genNewStrId()
        {
            return mUniqueStrIdGen.genNewStrId();
        }

        public string genStrIdById(uint id)
        {
            return mUniqueStrIdGen.genStrIdById(id);
        }

        public int getEntityCount()
        {
            return mSceneEntityList.Count();
        }

        public SceneEntityBase getEntityByIndex(int index)
        {
            // Indices follow insertion order and shift down when an earlier entity is removed.
            return mSceneEntityList.get(index);
        }

        public SceneEntityBase getEntityByThisId(uint thisId)
        {
            SceneEntityBase entity;
            // An unknown id gives null, since TryGetValue leaves the out value at its default.
            mThisId2EntityDic.TryGetValue(thisId, out entity);
            return entity;
        }

        // 删除所有实体
        public void clearAll()
        {
            // A snapshot keeps the loop unaffected if an entity's dispose changes the list; all
            // three containers are cleared afterwards anyway.
            foreach (SceneEntityBase entity in mSceneEntityList.list().ToArray())
            {
                entity.dispose();
            }
            mSceneEntityList.Clear();
            mId2EntityDic.Clear();
            mThisId2EntityDic.Clear();
        }
    }
}
