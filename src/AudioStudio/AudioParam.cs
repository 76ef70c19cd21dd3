/*
 * Inspector-serializable bundles that pair a TriggerState with a Wwise item. StateParam applies
 * its own state, while the others only carry settings for components such as EffectSound3D.
 */
using UnityEngine;

namespace AudioStudio
{
    [System.Serializable]
    public class SoundBankParam
    {
        public Bank bank;
        public bool load = true;
        public bool unload = true;
    }

    [System.Serializable]
    public class StateParam
    {
        public TriggerState trigger;
        public State state;
        public void TriggerOnEnable()
        {
            // Only the matching phase sets the state; with trigger Disable, TriggerOnEnable does
            // nothing.
            if (this.trigger == TriggerState.Enable)
                this.state.SetValue();
        }

        public void TriggerOnDisable()
        {
            if (this.trigger == TriggerState.Disable)
                this.state.SetValue();
        }
    }

    [System.Serializable]
    public class SwitchParam
    {
        public TriggerState trigger;
        public Switch audioSwitch;
    }

    [System.Serializable]
    public class EffectSoundParam
    {
        public TriggerState trigger;
        public AudioEvent audioEvent;
        public bool stop;
    }
}
