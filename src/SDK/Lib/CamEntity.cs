/*
 * Creates the main camera object with a Camera component, then notifies listeners on
 * mCameraCreatedDispatch, passing this entity.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 镜头：创建镜头对象后分发 mCameraCreatedDispatch
    /// </summary>
    public class CamEntity : IDispatchObject
    {
        public EventDispatch mCameraCreatedDispatch;
        protected GameObject mCameraGo;

        public CamEntity()
        {
            mCameraCreatedDispatch = new EventDispatch();
        }

        public void init()
        {
            mCameraGo = new GameObject("Main Camera");
            mCameraGo.AddComponent<Camera>();
            // The event is sent once, from init, so listeners must be added before init is called.
            mCameraCreatedDispatch.dispatchEvent(this);
        }

        public GameObject getCameraGo()
        {
            return mCameraGo;
        }
    }
}
