/*
 * Applies every StateParam in States, in array order, on each enable and each disable; each
 * entry's trigger decides whether it acts.
 */
using UnityEngine;

namespace AudioStudio
{
    [AddComponentMenu("AudioStudio/SetState")]
    public class SetState : AudioEventHandler
    {
        public StateParam[] States;

        override public void HandleEnableEvent()
        {
            for (int i = 0; i < States.Length; i++)
            {
                // When entries share a group, the one applied last wins.
                States[i].TriggerOnEnable();
            }

        }

        override public void HandleDisableEvent()
        {
            for (int i = 0; i < States.Length; i++)
            {
                States[i].TriggerOnDisable();
            }
        }
    }
}
