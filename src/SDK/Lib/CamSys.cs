using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 相机系统：界面相机
    /// </summary>
    public class CamSys
    {
        protected Camera mUGuiCamera;

        public CamSys()
        {
        }

        public void setUGuiCamera(Camera value)
        {
            mUGuiCamera = value;
        }

        public Camera getUGuiCamera()
        {
            return mUGuiCamera;
        }
    }
}
