/*
 * Holds the UI camera and sets up the battle camera. init creates the camera entity and its
 * controller, initialises the controller before creating the camera object, and registers for
 * ticks. On update ticks the controller moves and then shakes the camera by the frame delta.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 相机系统：界面相机；战斗相机每帧跟随路点和震动
    /// </summary>
    public class CamSys : ITickedObject
    {
        protected Camera mUGuiCamera;
        protected CamEntity mCamEntity;
        protected RoateCameraController mCameraController;
        protected bool mIsClientDispose;

        public void setUGuiCamera(Camera value)
        {
            mUGuiCamera = value;
        }

        public Camera getUGuiCamera()
        {
            return mUGuiCamera;
        }

        public void init()
        {
            mCamEntity = new CamEntity();
            mCameraController = new RoateCameraController(mCamEntity, null);
            mCameraController.init();
            // The controller is set up before this call sends the camera-created event.
            mCamEntity.init();
            Ctx.mInstance.mTickMgr.addTick(this);
        }

        public RoateCameraController getCameraController()
        {
            return mCameraController;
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
            // Ticks of any other mode are ignored.
            if (TickMode.eTM_Update == tickMode)
            {
                mCameraController.MoveUpdate(delta);
                mCameraController.ShakeCamera(delta);
            }
        }
    }
}
