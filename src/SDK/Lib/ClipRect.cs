/*
 * Holds the camera used for the scene's visible area, set through setCam.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 场景的可见范围所用的镜头
    /// </summary>
    public class ClipRect
    {
        protected Camera mCam;

        public void setCam(Camera cam)
        {
            mCam = cam;
        }
    }
}
