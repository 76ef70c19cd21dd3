/*
 * Plain value struct holding a float, a Unity Vector2 tangent and a segment index.
 */
using UnityEngine;

namespace SDK.Lib
{
    public struct PathRelativePosition
    {
        public float Outside;
        public Vector2 Tangent;
        public int SegmentIndex;
    }
}
