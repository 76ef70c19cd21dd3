/*
 * Base for scene entities: it holds ids, type, position, rotation and scale, and forwards tick,
 * dispose, pooling and transform changes to an optional render object. init runs autoHandle and
 * then initRender, both empty here for subclasses to fill. Every forwarding step checks mRender
 * for null, so an entity without a render still keeps its transform values. putInPool and
 * deleteObject only hand the render's resources back to the pool and keep mRender, while dispose
 * destroys the render and clears it.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 场景实体基类：位置、旋转、缩放和渲染
    /// </summary>
    public class SceneEntityBase : GObject
    {
        protected EntityType mEntityType;
        protected string mEntityUniqueId;
        protected uint mThisId;             // 服务器的 Id
        protected EntityRenderBase mRender;
        protected Vector3 mPos;
        protected Quaternion mRotate;
        protected Vector3 mScale;
        /// <summary>
        /// Scale before the last setScale; it starts at one, so the first change reports a previous
        /// scale of one.
        /// </summary>
        protected Vector3 mPreScale;

        public SceneEntityBase()
        {
            mTypeId = "SceneEntityBase";
            mEntityUniqueId = string.Empty;
            mPos = Vector3.zero;
            mRotate = Quaternion.identity;
            mScale = Vector3.one;
            mPreScale = Vector3.one;
        }

        // 注册到管理器，加载渲染
        public virtual void init()
        {
            // autoHandle runs first, so a subclass's registration is done before its render is set
            // up.
            autoHandle();
            initRender();
        }

        public virtual void autoHandle()
        {
        }

        public virtual void initRender()
        {
        }

        public virtual void onTick(float delta, TickMode tickMode)
        {
            if (null != mRender)
            {
                mRender.onTick(delta, tickMode);
            }
        }

        public virtual void dispose()
        {
            if (null != mRender)
            {
                mRender.onDestroy();
                mRender = null;
            }
        }

        // 离开管理器，渲染资源回到资源池，再 init 可以重新使用
        public virtual void putInPool()
        {
            onPutInPool();
        }

        public virtual void onPutInPool()
        {
            if (null != mRender)
            {
                mRender.onPutInPool();
            }
        }

        public void deleteObject()
        {
            putInPool();
        }

        public virtual void setTableId(int tableId)
        {
            if (null != mRender)
            {
                mRender.setTableId(tableId);
            }
        }

        public EntityType getEntityType()
        {
            return mEntityType;
        }

        public string getEntityUniqueId()
        {
            return mEntityUniqueId;
        }

        public uint getThisId()
        {
            return mThisId;
        }

        public void setThisId(uint value)
        {
            mThisId = value;
        }

        public Vector3 getPos()
        {
            return mPos;
        }

        public void setPos(Vector3 pos)
        {
            // The field is stored before the render is notified, so the render sees the new
            // position if it reads it back during onPosChanged.
            mPos = pos;
            if (null != mRender)
            {
                mRender.onPosChanged();
            }
        }

        public Quaternion getRotate()
        {
            return mRotate;
        }

        public void setRotate(Quaternion rotate)
        {
            mRotate = rotate;
            if (null != mRender)
            {
                mRender.onRotChanged();
            }
        }

        public Vector3 getScale()
        {
            return mScale;
        }

        public Vector3 getPreScale()
        {
            return mPreScale;
        }

        public void setScale(Vector3 scale)
        {
            // The old scale is saved before overwriting: scaling from (1,1,1) to (2,2,2) leaves
            // getPreScale at (1,1,1) and getScale at (2,2,2) when onScaleChanged runs.
            mPreScale = mScale;
            mScale = scale;
            if (null != mRender)
            {
                mRender.onScaleChanged();
            }
        }
    }
}
