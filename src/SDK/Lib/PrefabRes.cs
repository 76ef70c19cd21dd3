/*
 * Marks a PrefabResBase resource as a plain prefab by setting its type to ePrefabRes.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 预设体资源
    /// </summary>
    public class PrefabRes : PrefabResBase
    {
        public PrefabRes()
        {
            mInsResType = InsResType.ePrefabRes;
        }
    }
}
