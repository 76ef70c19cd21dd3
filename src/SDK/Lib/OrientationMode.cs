/*
 * Four rotations valued zero to three; portrait and landscape names alias 0, 1 and 3.
 */
namespace SDK.Lib
{
	public enum OrientationMode
	{
		OR_DEGREE_0,
		OR_DEGREE_90,
        OR_DEGREE_180,
		OR_DEGREE_270,
		OR_PORTRAIT=OR_DEGREE_0,
		OR_LANDSCAPERIGHT =OR_DEGREE_90,
		OR_LANDSCAPELEFT=OR_DEGREE_270,
	}
}
