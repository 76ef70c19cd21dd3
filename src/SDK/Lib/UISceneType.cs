/*
 * Two UI scenes, login at zero and game at one.
 */
namespace SDK.Lib
{
	public enum UISceneType
	{
		eUIScene_Login,
		eUIScene_Game,
	}
}
