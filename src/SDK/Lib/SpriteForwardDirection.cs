/*
 * Declaration order Up, Down, Right, Left gives values zero to three.
 */
namespace SDK.Lib
{
	public enum SpriteForwardDirection
	{
		Up,
		Down,
        Right,
		Left
	}
}
