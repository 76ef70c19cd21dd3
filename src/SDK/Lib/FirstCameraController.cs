/*
 * Camera controller that adds no behaviour; the constructor only forwards to the base.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class FirstCameraController : CameraController
    {
        public FirstCameraController(CamEntity camera, ICamTargetEntiry targetEntity) : base(camera, targetEntity)
        {
        }
    }
}
