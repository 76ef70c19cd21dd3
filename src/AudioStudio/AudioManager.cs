/*
 * Wraps Wwise calls behind one lazily created manager: events posted by name to the global sound
 * object set in Init or to a given object, bank loads, states, and three volume categories. Each
 * category keeps its last volume and an off flag in parallel arrays, and any change to either
 * re-sends that category's RTPC, so turning a category back on restores its stored volume. The
 * global object stays null until Init runs, so the one-argument PlaySound depends on Init having
 * been called first.
 */
using UnityEngine;

namespace AudioStudio
{
    /// <summary>
    /// The project's audio layer over Wwise: events by name on the global sound object or a given
    /// one, banks, states, and the Sound, Voice and Music categories, each a volume RTPC that is 0
    /// while the category is off.
    /// </summary>
    public class AudioManager
    {
        /// <summary>
        /// Created on the first read of Instance, so every caller shares one manager and its volume
        /// state.
        /// </summary>
        private static AudioManager instance;
        public static AudioManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new AudioManager();
                return instance;
            }
        }

        private GameObject globalSoundObject;
        public GameObject GlobalSoundObject
        {
            get { return globalSoundObject; }
        }

        /// <summary>
        /// The three arrays are indexed by category: 0 Sound, 1 Voice, 2 Music. Volumes start at 1
        /// and no category starts off.
        /// </summary>
        private readonly string[] volumeRTPCs = { "Sound_Volume", "Voice_Volume", "Music_Volume" };
        private readonly float[] volumes = { 1f, 1f, 1f };
        private readonly bool[] offs = new bool[3];

        public void Init(GameObject ctrlObj)
        {
            globalSoundObject = ctrlObj;
            // Registers the object with the sound engine under its Unity name so events can be
            // posted to it.
            AkSoundEngine.RegisterGameObj(ctrlObj, ctrlObj.name);
        }

        public void LoadBank(string bankName, bool decodeBank, bool saveDecodedBank)
        {
            AkBankManager.LoadBank(bankName, decodeBank, saveDecodedBank);
        }

        public void PlaySound(string eventName)
        {
            PlaySound(eventName, globalSoundObject);
        }

        public void PlaySound(string eventName, GameObject gameObj)
        {
            AkSoundEngine.PostEvent(eventName, gameObj);
        }

        public void StopSound(string eventName, GameObject gameObj, int transitionDuration, AkCurveInterpolation curveInterpolation)
        {
            AkSoundEngine.ExecuteActionOnEvent(eventName, AkActionOnEventType.AkActionOnEventType_Stop, gameObj, transitionDuration, curveInterpolation);
        }

        public void SetState(string stateGroup, string state)
        {
            AkSoundEngine.SetState(stateGroup, state);
        }

        /// <summary>
        /// Off keeps the stored volume. For example, SetMusicVolume(0.6) then MusicOff sends 0, and
        /// MusicOn sends 0.6 again.
        /// </summary>
        public void SoundOn() { SetOff(0, false); }
        public void SoundOff() { SetOff(0, true); }
        public void VoiceOn() { SetOff(1, false); }
        public void VoiceOff() { SetOff(1, true); }
        public void MusicOn() { SetOff(2, false); }
        public void MusicOff() { SetOff(2, true); }

        /// <summary>
        /// While a category is off, a new volume is stored but the RTPC stays 0 until the category
        /// is turned on.
        /// </summary>
        public void SetSoundVolume(float volume) { SetVolume(0, volume); }
        public void SetVoiceVolume(float volume) { SetVolume(1, volume); }
        public void SetMusicVolume(float volume) { SetVolume(2, volume); }

        private void SetOff(int category, bool off)
        {
            offs[category] = off;
            ApplyVolume(category);
        }

        private void SetVolume(int category, float volume)
        {
            volumes[category] = volume;
            ApplyVolume(category);
        }

        private void ApplyVolume(int category)
        {
            // Sends 0 while off and the stored volume otherwise, so on/off calls and volume calls
            // never overwrite each other.
            AkSoundEngine.SetRTPCValue(volumeRTPCs[category], offs[category] ? 0f : volumes[category]);
        }
    }
}
