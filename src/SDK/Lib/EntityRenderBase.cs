/*
 * Connects a scene entity to a pooled prefab instance. init runs onInit and then
 * onEnterScreenRange, which loads mResPath through a scene prefab loader; on success the instance
 * becomes selfGo, is parented under mPntGo and takes the entity's position, rotation and scale.
 * Leaving screen range, being put in a pool and being destroyed all go through releaseSelfRes,
 * which runs the return hook, deletes the loader and drops the view references. Transform changes
 * set dirty flags and are applied only while a view exists.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 实体的渲染：从预制加载显示对象，跟随实体的位置、旋转、缩放
    /// </summary>
    public class EntityRenderBase
    {
        protected SceneEntityBase mEntity;
        protected GameObject mSelfGo;
        /// <summary>
        /// May be set before or after the view loads; it is applied in both cases.
        /// </summary>
        protected GameObject mPntGo;
        protected string mResPath;
        protected bool mIsPosDirty;
        protected bool mIsRotDirty;
        protected bool mIsScaleDirty;
        protected bool mIsScaleAnim;
        protected int mLayerDepth;
        protected string mLayerName;
        protected EntityRenderCom mEntityRenderCom;
        protected AuxScenePrefabLoader mAuxScenePrefabLoader;

        public EntityRenderBase(SceneEntityBase entity)
        {
            mEntity = entity;
            mResPath = string.Empty;
            mLayerName = string.Empty;
        }

        public GameObject selfGo
        {
            get
            {
                return mSelfGo;
            }
            // Assigning null only stores it, while a non-null value triggers parenting and a full
            // transform sync.
            set
            {
                mSelfGo = value;
                if (null != mSelfGo)
                {
                    onSelfChanged();
                }
            }
        }

        public virtual void init()
        {
            onInit();
            // Loading starts as soon as init runs, whether or not the entity is actually on
            // screen.
            onEnterScreenRange();
        }

        public virtual void onInit()
        {
        }

        // 显示对象换了：挂到父节点，同步变换
        protected virtual void onSelfChanged()
        {
            if (null != mPntGo)
            {
                UtilApi.SetParent(mSelfGo, mPntGo, false);
            }
            // All three flags are forced dirty because the new object's current transform is
            // unrelated to the entity's.
            mIsPosDirty = true;
            mIsRotDirty = true;
            mIsScaleDirty = true;
            updateLocalTransform();
        }

        public virtual void onTick(float delta, TickMode tickMode)
        {
        }

        public bool isSelfValid()
        {
            return null != mSelfGo;
        }

        public bool IsVisible()
        {
            // activeSelf ignores parents, so a view under an inactive parent still counts as
            // visible.
            return null != mSelfGo && mSelfGo.activeSelf;
        }

        public void setSelfName(string name)
        {
            // Needs a loaded view, since mSelfGo is used directly.
            mSelfGo.name = name;
        }

        public virtual void show()
        {
            UtilApi.SetActive(mSelfGo, true);
        }

        public virtual void hide()
        {
            UtilApi.SetActive(mSelfGo, false);
        }

        public virtual void attachToParentNode(EntityRenderBase render)
        {
            // Does nothing unless both views are loaded; this parent is not remembered, so a later
            // reload puts the view under mPntGo instead.
            if (isSelfValid() && render.isSelfValid())
            {
                UtilApi.SetParent(selfGo, render.selfGo, false);
            }
        }

        public virtual void setPntGo(GameObject pntGo)
        {
            mPntGo = pntGo;
            if (isSelfValid())
            {
                UtilApi.SetParent(mSelfGo, mPntGo, false);
            }
        }

        public virtual void setTableId(int tableId)
        {
        }

        /// <summary>
        /// Applied at once when a view exists; otherwise the flag stays set until a view arrives
        /// and onSelfChanged syncs everything.
        /// </summary>
        public void onPosChanged()
        {
            mIsPosDirty = true;
            updateLocalTransform();
        }

        public void onRotChanged()
        {
            mIsRotDirty = true;
            updateLocalTransform();
        }

        public void onScaleChanged()
        {
            mIsScaleDirty = true;
            updateLocalTransform();
        }

        public virtual void updateLocalTransform()
        {
            if (null != mSelfGo)
            {
                if (mIsPosDirty)
                {
                    mIsPosDirty = false;
                    // Each part is copied from the entity only when it is dirty, and its flag is
                    // then cleared.
                    UtilApi.setPos(mSelfGo.transform, mEntity.getPos());
                }
                if (mIsRotDirty)
                {
                    mIsRotDirty = false;
                    UtilApi.setRot(mSelfGo.transform, mEntity.getRotate());
                }
                if (mIsScaleDirty)
                {
                    mIsScaleDirty = false;
                    UtilApi.setScale(mSelfGo.transform, mEntity.getScale());
                }
            }
        }

        public virtual void onEnterScreenRange()
        {
            load();
        }

        public virtual void onLeaveScreenRange()
        {
            releaseSelfRes();
        }

        // 从资源池取出预制的实例
        public virtual void load()
        {
            // One loader at a time: calling load again while a loader exists does nothing, even
            // after a failed load, until releaseSelfRes drops it.
            if (null == mAuxScenePrefabLoader)
            {
                mAuxScenePrefabLoader = AuxLoaderBase.newObject<AuxScenePrefabLoader>(mResPath);
                mAuxScenePrefabLoader.setEntityType(mEntity.getEntityType());
                mAuxScenePrefabLoader.setDestroySelf(true);
                mAuxScenePrefabLoader.setIsInsNeedCoroutine(false);
                // The loader is stored in the field before this call because onSelfResLoaded reads
                // it through that field.
                mAuxScenePrefabLoader.syncLoad(mResPath, onSelfResLoaded);
            }
        }

        protected void onSelfResLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            // On failure nothing is set and the loader is kept until release.
            if (mAuxScenePrefabLoader.hasSuccessIns())
            {
                // The render component is taken first, so it is already available when the selfGo
                // setter runs onSelfChanged.
                mEntityRenderCom = mAuxScenePrefabLoader.getEntityRenderCom();
                selfGo = mAuxScenePrefabLoader.getGameObject();
                onResGetFromPool();
            }
        }

        // 显示对象回到资源池
        protected void releaseSelfRes()
        {
            if (null != mAuxScenePrefabLoader)
            {
                if (null != mSelfGo)
                {
                    // The return hook runs only if a view was obtained, and before the loader is
                    // deleted.
                    onResReturnToPool();
                }
                mAuxScenePrefabLoader.deleteObject();
                mAuxScenePrefabLoader = null;
                // Set directly instead of through selfGo, so onSelfChanged does not run.
                mSelfGo = null;
                mEntityRenderCom = null;
            }
        }

        protected virtual void onResGetFromPool()
        {
        }

        protected virtual void onResReturnToPool()
        {
        }

        public virtual void onPutInPool()
        {
            releaseSelfRes();
        }

        public virtual void onDestroy()
        {
            releaseSelfRes();
        }
    }
}
