/*
 * Marks a PrefabResBase resource as a model by setting its type to eModelRes.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 模型资源
    /// </summary>
    public class ModelRes : PrefabResBase
    {
        public ModelRes()
        {
            mInsResType = InsResType.eModelRes;
        }
    }
}
