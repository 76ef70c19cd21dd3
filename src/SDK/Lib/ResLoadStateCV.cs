/*
 * Load states take zero to three, and instantiation states take four to seven.
 */
namespace SDK.Lib
{
	public enum ResLoadStateCV
	{
        eNotLoad = 0,
        eLoading,
        eLoaded,
        eFailed,
        eNotIns,
        eInsing,
        eInsSuccess,
        eInsFailed,
	}
}
