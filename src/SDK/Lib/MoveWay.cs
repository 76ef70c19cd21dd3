/*
 * eNone is zero, and six movement kinds follow, numbered one to six.
 */
namespace SDK.Lib
{
	public enum MoveWay
	{
		eNone,
		eAutoPathMove,
		eIOControlMove,
		eSeparateMove,
		eBirthMove,
		eMergeMove,
		eServerMove,
	}
}
