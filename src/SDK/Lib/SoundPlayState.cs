/*
 * Playback states: none zero, play one, stop two, pause three.
 */
namespace SDK.Lib
{
    public enum SoundPlayState
    {
        eSS_None,
        eSS_Play,
        eSS_Stop,
        eSS_Pause,
    }
}
