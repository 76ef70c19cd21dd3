using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 挂在 GameObject 上的用户数据组件的基类
    /// </summary>
    public class AuxUserData : MonoBehaviour
    {
    }
}
