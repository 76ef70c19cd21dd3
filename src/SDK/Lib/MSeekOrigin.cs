/*
 * Values zero to two match System.IO.SeekOrigin's Begin, Current and End.
 */
namespace SDK.Lib
{
    public enum MSeekOrigin
    {
        eBegin,
        eCurrent,
        eEnd
    }
}
