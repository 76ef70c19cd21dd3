/*
 * Offers setSkelRootGo for passing in the skeleton root object; its body is empty.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 蒙皮子模型，绑定到骨骼根对象
    /// </summary>
    public class SkinSubModel
    {
        public void setSkelRootGo(GameObject value)
        {
        }
    }
}
