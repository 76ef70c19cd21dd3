/*
 * Marks a PrefabResBase resource as skeletal animation by setting its type to eSkelAnimRes.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 骨骼动画资源
    /// </summary>
    public class SkelAnimRes : PrefabResBase
    {
        public SkelAnimRes()
        {
            mInsResType = InsResType.eSkelAnimRes;
        }
    }
}
