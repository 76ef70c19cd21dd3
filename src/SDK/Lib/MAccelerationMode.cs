/*
 * Four phases, eNone, eBegan, eMoved and eEnded, valued zero to three.
 */
namespace SDK.Lib
{
	public enum MAccelerationMode
	{
		eNone,
        eBegan,
		eMoved,
		eEnded
	}
}
