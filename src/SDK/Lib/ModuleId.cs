/*
 * Three module ids, LOGINMN, GAMEMN and AUTOUPDATEMN, numbered zero through two.
 */
namespace SDK.Lib
{
	public enum ModuleId
    {
		LOGINMN,
        GAMEMN,
        AUTOUPDATEMN
    }
}
