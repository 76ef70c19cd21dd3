/*
 * Sound resource form: a prefab at zero or a clip at one.
 */
namespace SDK.Lib
{
	public enum SoundResType
	{
		eSRT_Prefab,
		eSRT_Clip,
	}
}
