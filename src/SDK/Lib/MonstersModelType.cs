/*
 * A single body part; eModelTotal, valued one, equals the part count.
 */
namespace SDK.Lib 
{
    public enum MonstersModelType
    {
        eModelBody,

        eModelTotal,
    }
}
