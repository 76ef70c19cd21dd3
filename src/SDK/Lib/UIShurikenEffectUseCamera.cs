/*
 * Shows a particle effect from the native effect table inside a UI RawImage by rendering it with
 * its own camera into a RenderTexture. setRawImageAndCamera must run first: it creates a texture
 * sized from the RawImage's RectTransform and a camera that draws only one layer into it. play and
 * load look up the effect's prefab path and start an asynchronous load, and onResLoaded hands the
 * finished instance to selfGo. onSelfChanged puts a non-null instance on the effect layer under
 * the camera and shows the texture in the RawImage. stop, onDestroy and onPutInPool all go through
 * releaseRes, which frees the loader, camera and texture.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib
{
    public class UIShurikenEffectUseCamera : AuxComponent
    {
        /// <summary>
        /// Layer name given to the whole effect hierarchy in onSelfChanged, so the camera's culling
        /// mask can pick it out.
        /// </summary>
        private string mEffectLayerName;
        /// <summary>
        /// Id of the effect currently requested; load compares against it to skip repeat requests.
        /// </summary>
        protected int mTableId;
        protected AuxPrefabLoader mAuxPrefabLoader;
        GameObject rawImageGo;
        RawImage rawImage;
        RenderTexture renderTexture;
        GameObject cameraObj;
        Camera rtCamera;

        string oldEffectName;
        /// <summary>
        /// Local position and scale applied to the effect relative to the camera once it is loaded.
        /// </summary>
        Vector3 effectPos;
        Vector3 effectScale;

        public UIShurikenEffectUseCamera()
            : base(null)
        {
        }

        public RectTransform rectTransform
        {
            get
            {
                return (rawImageGo.transform as RectTransform);
            }
        }

        public void setTableId(int tableId)
        {
            mTableId = tableId;
        }

        public override void setPntGo(GameObject pntGO_)
        {
            base.setPntGo(pntGO_);
        }

        public void setRawImageAndCamera(GameObject _rawgo, Vector3 cameraPos, Vector3 effectPos, Vector3 effectScale, string layername, int cullingmask,bool isOrthographic, float farClipPlane, float orthSize = 1f, float fieldOfView = 60f)
        {
            rawImageGo = _rawgo;
            this.effectPos = effectPos;
            this.effectScale = effectScale;
            mEffectLayerName = layername;
            rawImage = rawImageGo.GetComponent<RawImage>();
            if(rawImage == null)
            {
                rawImage = rawImageGo.AddComponent<RawImage>();
            }

            // Sizes are truncated to whole pixels, e.g. a sizeDelta of 200.7 x 100.2 gives a 200 x
            // 100 texture, with a 24-bit depth buffer.
            renderTexture = new RenderTexture((int)rectTransform.sizeDelta.x, (int)rectTransform.sizeDelta.y, 24);
            renderTexture.antiAliasing = 4;

            cameraObj = new UnityEngine.GameObject("PhotoCamera");
            cameraObj.transform.localPosition = cameraPos;

            rtCamera = cameraObj.AddComponent<Camera>();
            rtCamera.clearFlags = CameraClearFlags.SolidColor;
            // A default Color is transparent black, so pixels with no effect stay see-through in
            // the RawImage.
            rtCamera.backgroundColor = new Color();
            // The argument is a layer index turned into a one-bit mask, e.g. 5 gives 32, so the
            // camera renders only that layer.
            rtCamera.cullingMask = 1 << cullingmask;
            rtCamera.orthographic = isOrthographic;

            // Only the setting for the chosen projection is used; the other default is ignored.
            if(isOrthographic)
            {
                rtCamera.orthographicSize = orthSize;
            }
            else
            {
                rtCamera.fieldOfView = fieldOfView;
            }

            rtCamera.farClipPlane = farClipPlane;
            rtCamera.targetTexture = renderTexture;
        }

        public void play( int effectid )
        {
            load(effectid);
        }

        public void stop()
        {
            releaseRes();
            // Dropping selfGo after release lets onSelfChanged skip setup, since it acts only on a
            // non-null object.
            selfGo = null;
            mTableId = 0;
        }

        public void load( int effectid )
        {
            // Asking again for the id already loaded does nothing, so repeated play calls with one
            // id keep the running effect. stop clears the id, so replaying that same id loads it
            // again.
            if (mTableId != effectid)
            {
                mTableId = effectid;
                string pEffectPath = string.Empty;

                _nativeeffect_client_._nativeeffect_ pNativeeffect = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_NativeEffect, (uint)mTableId) as _nativeeffect_client_._nativeeffect_;
                pEffectPath = pNativeeffect.Path;
                
                // A loader left over from an earlier id is deleted and its instance destroyed
                // before loading the new effect.
                if (mAuxPrefabLoader != null)
                {
                    mAuxPrefabLoader.deleteObject();
                    mAuxPrefabLoader = null;
                    if (null != selfGo)
                    {
                        GameObject.Destroy(selfGo);
                        selfGo = null;
                    }
                }

                if (mAuxPrefabLoader == null)
                {
                    mAuxPrefabLoader = AuxLoaderBase.newObject<AuxPrefabLoader>(pEffectPath, true);
                    mAuxPrefabLoader.setDestroySelf(true);
                    mAuxPrefabLoader.setIsNeedInsRes(true);
                    mAuxPrefabLoader.setIsInsNeedCoroutine(true);
                    mAuxPrefabLoader.setIsInitOrientPos(true);
                    mAuxPrefabLoader.setIsFakePos(true);
                }

                // When loading finishes, onResLoaded is called and takes the instance from this
                // loader.
                mAuxPrefabLoader.asyncLoad(pEffectPath, onResLoaded);
            }
        }

        public virtual void onResLoaded( IDispatchObject dispObj, uint uniqueId )
        {
            selfGo = mAuxPrefabLoader.getGameObject();  
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();
            if (null != mSelfGo)
            {
                UtilApi.setLayer(mSelfGo, mEffectLayerName, true);

                // Passing false keeps local values, so the next assignments place the effect in
                // camera space, e.g. effectPos (0,0,10) puts it 10 units in front of the camera.
                mSelfGo.transform.SetParent(cameraObj.transform, false);

                mSelfGo.transform.localPosition = effectPos;
                mSelfGo.transform.localScale = effectScale;
                mSelfGo.transform.localEulerAngles = Vector3.zero;

                // The RawImage is switched on only once an effect exists, after OnClear may have
                // disabled it.
                rawImage.enabled = true;
                rawImage.texture = renderTexture;
                rawImage.color = Color.white;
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
                mAuxPrefabLoader.deleteObject();
                mAuxPrefabLoader = null;
            }
            // Camera and texture are freed too, so setRawImageAndCamera must run again before
            // another play.
            OnClear();
        }

        private void OnClear()
        {
            // The camera component lives on cameraObj, so both checks aim at the same object; the
            // RawImage is only disabled, not destroyed, since it sits on the caller's object.
            if (cameraObj != null)
            {
                GameObject.Destroy(cameraObj);
                cameraObj = null;
            }
            if (rtCamera != null)
            {
                GameObject.Destroy(rtCamera.gameObject);
                rtCamera = null;
            }
            if (renderTexture != null)
            {
                GameObject.Destroy(renderTexture);
                renderTexture = null;
            }
            if (rawImage != null)
            {
                rawImage.enabled = false;
            }

        }
    }
}
