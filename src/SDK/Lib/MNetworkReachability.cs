/*
 * Values zero to two match Unity's NetworkReachability members of the same names.
 */
namespace SDK.Lib
{
	public enum MNetworkReachability
	{
        eNotReachable,
        eReachableViaCarrierDataNetwork,
        eReachableViaLocalAreaNetwork,
	}           
}
