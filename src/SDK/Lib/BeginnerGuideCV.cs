/*
 * Constant main-player move speeds; splitting doubles speed from 7 to 14.
 */
namespace SDK.Lib
{
	public class BeginnerGuideCV
	{
		public const float mMainPlayerMoveSpeed = 7.0f;
		public const float mMainPlayerSplitMoveSpeed = 14.0f;
	}
}
