/*
 * One cached movement step, holding a facing angle and a team position.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 一步移动：朝向角度和到达位置
    /// </summary>
    public class MoveCacheItem
    {
        public float angle;
        public Vector3 teamPos;
    }
}
