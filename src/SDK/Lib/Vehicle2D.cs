using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 2D 转向的载体：位置和半径
    /// </summary>
    public class Vehicle2D
    {
        public Vector2 Position;
        public float Radius;
    }
}
