/*
 * Three codes starting at one: eSplit 1, eShit 2, eMerge 3.
 */
namespace SDK.Lib
{
    public enum MsgLogicCV
    {
		eSplit = 1,
		eShit,
		eMerge,
    }

}
