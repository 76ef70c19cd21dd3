/*
 * Base camera controller that keeps the camera entity and takes the camera object from it when the
 * camera-created event arrives.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 镜头控制器基类：镜头创建后拿到镜头对象
    /// </summary>
    public class CameraController
    {
        public GameObject mCamera;
        protected CamEntity mCamEntity;

        public CameraController(CamEntity camera, ICamTargetEntiry targetEntity)
        {
            // The target entity is not stored by the base.
            mCamEntity = camera;
        }

        public virtual void dispose()
        {
        }

        public virtual void onCamCreated(IDispatchObject dispObj, uint uniqueId)
        {
            mCamera = mCamEntity.getCameraGo();
        }
    }
}
