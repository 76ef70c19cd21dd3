/*
 * Shows a particle effect prefab inside a UI raw image. `setRawImageAndCamera` stores the parent
 * object, the local position, the scale and the layer name. `play` looks up the prefab path for an
 * effect id in the native effect table and loads it asynchronously. When the loaded object becomes
 * `selfGo`, `onSelfChanged` applies that stored placement, so the raw image must be set before
 * playing. `stop` and pooling release the loader and forget the id.
 */
using System;
using UnityEngine;

namespace SDK.Lib
{
    public class UIShurikenEffect : AuxComponent
    {
        /// <summary>
        /// Layer name applied to the effect object and all its children in `onSelfChanged`.
        /// </summary>
        string mEffectLayerName;
        /// <summary>
        /// 表格实体Id
        /// </summary>

        protected int mTableId;
        protected AuxPrefabLoader mAuxPrefabLoader = null;
        public UIShurikenEffect()
            : base(null)
        {
        }
        /// <summary>
        /// 表格Id   根据ID来获取表格的路径
        /// </summary>
        /// <param name="tableId"></param>
        public void setTableId(int tableId)
        {
            mTableId = tableId;
        }
        public override void setPntGo(GameObject pntGO_)
        {
            base.setPntGo(pntGO_);
        }
        GameObject rawImageGo;
        Vector3 effectPos;
        Vector3 effectScale;
        /// <summary>
        /// 设置可视图片
        /// </summary> 
        public void setRawImageAndCamera(GameObject _rawgo, Vector3 effectPos,Vector3 effectScale,string layername)
        {
            rawImageGo = _rawgo;
            this.effectPos = effectPos;

            this.effectScale = effectScale;

            mEffectLayerName = layername;
        }
        /// <summary>
        /// 播放
        /// </summary>
        /// <param name="effectid"></param>
        public void play(int effectid)
        {
            load(effectid);
        }
        /// <summary> 停止
        /// </summary> 
        public void stop()
        {
            // Resetting `mTableId` to 0 makes a later play of the same id reload. For example,
            // play(5), stop(), play(5) loads twice.
            onPutInPool();
            selfGo = null;
            mTableId = 0;
        }
        public void load(int effectid)
        {
            // Repeating the current id does nothing. For example, a second play(3) is ignored, as
            // is play(3) after `setTableId(3)`.
            if (mTableId != effectid)
            {
                mTableId = effectid;
                string path = string.Empty;
                // The effect id is also the table key whose `Path` field gives the prefab to load.
                _nativeeffect_client_._nativeeffect_ native_effect_table = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_NativeEffect, (uint)mTableId) as _nativeeffect_client_._nativeeffect_ ;
                path = native_effect_table.Path;
                // Before switching ids, deletes the previous loader and destroys its object, so
                // only one effect instance is alive.
                if (mAuxPrefabLoader != null)
                {
                    mAuxPrefabLoader.deleteObject();
                    mAuxPrefabLoader = null;
                    if (null != selfGo)
                    {
                        UnityEngine.Object.Destroy(selfGo);
                        selfGo = null;
                    }
                }
                if (mAuxPrefabLoader == null)
                {
                    mAuxPrefabLoader = AuxLoaderBase.newObject<AuxPrefabLoader>(path, true);
                    mAuxPrefabLoader.setDestroySelf(true);
                    mAuxPrefabLoader.setIsNeedInsRes(true);
                    mAuxPrefabLoader.setIsInsNeedCoroutine(true);
                    mAuxPrefabLoader.setIsInitOrientPos(true);
                    mAuxPrefabLoader.setIsFakePos(true);
                }
                // When the load completes, `onResLoaded` assigns the instance to `selfGo`.
                mAuxPrefabLoader.asyncLoad(path, new MEventDispatchAction<IDispatchObject>(onResLoaded), null);
            }
        }

        public virtual void onResLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            selfGo = mAuxPrefabLoader.getGameObject();
        }

        protected override void onSelfChanged() //设置特效的属性，特效的父对象为rawImageGo
        {
            base.onSelfChanged();
            if (null != mSelfGo)
            {
                UtilApi.setRenderSortingLayerByActor(mSelfGo, 1, true);
                UtilApi.setLayer(mSelfGo, mEffectLayerName, true);
                // Passing false keeps the local values, so the position and scale set next are
                // relative to the raw image.
                mSelfGo.transform.SetParent(rawImageGo.transform, false);
                mSelfGo.transform.localPosition = effectPos;

                mSelfGo.transform.localScale = effectScale;
                // Resets any rotation the prefab carries so the effect faces the raw image.
                mSelfGo.transform.localEulerAngles = Vector3.zero;
            }
        }

        public override void onDestroy()
        {
            releaseRes();
            base.onDestroy();
        }

        public override void onPutInPool()
        {
            releaseRes();
            base.onPutInPool();
        }

        protected virtual void releaseRes()
        {
            if (mAuxPrefabLoader != null)
            {
                // Detaches the effect object from the raw image before the loader deletes it.
                UtilApi.SetParent(mSelfGo, null, true);
                mAuxPrefabLoader.deleteObject();
                mAuxPrefabLoader = null;
            }
        }
    }
}
