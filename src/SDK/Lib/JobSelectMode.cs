/*
 * eNewCardSet is pinned to zero, and eDz follows implicitly as one.
 */
namespace SDK.Lib 
{
    public enum JobSelectMode
    {
		eNewCardSet = 0,
		eDz,
    }

}
