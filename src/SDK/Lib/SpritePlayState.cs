/*
 * Sprite playback states, none, playing, paused and stopped, valued zero to three.
 */
namespace SDK.Lib
{
	public enum SpritePlayState
	{
		eNone,
		ePlaying,
		ePause,
		eStop,
	}
}
