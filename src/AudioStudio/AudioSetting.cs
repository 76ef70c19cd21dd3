/*
 * Static facade for game settings. The sound, voice and music toggles and volumes and SetState
 * forward to AudioManager.Instance, while the RTPC setters call AkSoundEngine directly by name.
 */
using UnityEngine;

namespace AudioStudio
{
    public class AudioSetting
    {
        public static void SoundCtrl(bool soundCtrl)
        {
            // True turns the channel on and false turns it off; the other two toggles follow the
            // same pattern.
            if (soundCtrl)
                AudioManager.Instance.SoundOn();
            else
                AudioManager.Instance.SoundOff();
        }

        public static void VoiceCtrl(bool voiceCtrl)
        {
            if (voiceCtrl)
                AudioManager.Instance.VoiceOn();
            else
                AudioManager.Instance.VoiceOff();
        }

        public static void MusicCtrl(bool musicCtrl)
        {
            if (musicCtrl)
                AudioManager.Instance.MusicOn();
            else
                AudioManager.Instance.MusicOff();
        }

        public static void SetSoundVolume(float volume)
        {
            AudioManager.Instance.SetSoundVolume(volume);
        }

        public static void SetVoiceVolume(float volume)
        {
            AudioManager.Instance.SetVoiceVolume(volume);
        }

        public static void SetMusicVolume(float volume)
        {
            AudioManager.Instance.SetMusicVolume(volume);
        }

        public static void SetState(string stateGroup, string state)
        {
            AudioManager.Instance.SetState(stateGroup, state);
        }

        public static void SetRTPCValue(string RTPC, float parameter, GameObject gameObj)
        {
            // Name-based and unchecked, unlike the RTPC class, which validates its ID first; this
            // overload scopes the value to gameObj.
            AkSoundEngine.SetRTPCValue(RTPC, parameter, gameObj);
        }

        public static void SetRTPCValue(string RTPC, float parameter)
        {
            // Without a game object the value applies globally.
            AkSoundEngine.SetRTPCValue(RTPC, parameter);
        }
    }
}
