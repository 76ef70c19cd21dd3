/*
 * Transform reference frames: local zero, parent one, world two.
 */
namespace SDK.Lib
{
    public enum TransformSpace
    {	
        TS_LOCAL,
        TS_PARENT,
        TS_WORLD,
    }
}
