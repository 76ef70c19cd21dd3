/*
 * Four event spaces, world or UI, each in 3D or 2D.
 */
namespace SDK.Lib
{
	public enum MEventType
	{
		World_3D,
		UI_3D,
		World_2D,
		UI_2D
	}
}
