/*
 * Steering base holding its vehicle and weight. CalculateNeighborContribution returns zero here
 * and is virtual, so subclasses can supply a direction per neighbor.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 按邻居算转向的基类：每个邻居给出一个方向和权重
    /// </summary>
    public class SteerForNeighbors2D
    {
        public Vehicle2D Vehicle { get; set; }
        public float Weight { get; set; }

        public virtual Vector2 CalculateNeighborContribution(Vehicle2D other)
        {
            return Vector2.zero;
        }
    }
}
