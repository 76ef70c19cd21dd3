/*
 * Projection choices: orthographic valued zero, perspective valued one.
 */
namespace SDK.Lib
{
	public enum ProjectionType
	{
		PT_ORTHOGRAPHIC,
		PT_PERSPECTIVE,
	}
}
