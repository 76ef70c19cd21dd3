/*
 * Nine package kinds numbered zero to eight, with eNoneType last at eight.
 */
namespace SDK.Lib
{
	public enum ResPackType
	{
		eLevelType,
		eBundleType,
		eResourcesType,
		eDataType,
		eUnPakType,
		eUnPakLevelType,
		ePakType,
		ePakLevelType,
		eNoneType,
	}
}
