/*
 * Only a body part; eModelTotal, valued one, equals the part count.
 */
namespace SDK.Lib 
{
    public enum NpcModelType
    {
        eModelBody,

        eModelTotal,
    }
}
