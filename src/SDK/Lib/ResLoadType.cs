/*
 * Four load sources valued zero to three; eLoadTotal, four, counts them.
 */
namespace SDK.Lib
{
	public enum ResLoadType
	{
		eLoadResource,
		eLoadStreamingAssets,
		eLoadLocalPersistentData,
		eLoadWeb,
		eLoadTotal,
	}
}
