/*
 * Two route categories, basic at zero and scene command at one.
 */
namespace SDK.Lib
{
	public enum MsgRouteType
	{
		eMRT_BASIC,
		eMRT_SCENE_COMMAND,
	}
}
