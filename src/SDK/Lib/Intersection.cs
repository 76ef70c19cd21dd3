/*
 * Three containment results, OUTSIDE, INSIDE and INTERSECT, valued zero to two.
 */
namespace SDK.Lib
{
    public enum Intersection
    {
        OUTSIDE,
        INSIDE,
        INTERSECT
    }
}
