/*
 * Four coordinate spaces, world, local, terrain and point, valued zero to three.
 */
namespace SDK.Lib
{
	public enum Space
	{
		WORLD_SPACE,
		LOCAL_SPACE,
		TERRAIN_SPACE,
		POINT_SPACE
	}
}
