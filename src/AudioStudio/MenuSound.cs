/*
 * Posts enableEvent and disableEvent on the global sound object as the component is enabled and
 * disabled.
 */
using UnityEngine;

namespace AudioStudio
{
    [AddComponentMenu("AudioStudio/MenuSound")]
    public class MenuSound : AudioEventHandler
    {
        public AudioEvent enableEvent;
        public AudioEvent disableEvent;
        public MenuSound()
        {
            // Sets the default for newly added components; a value saved on the component replaces
            // it during deserialization.
            this.IsUpdatePosition = false;
        }

        override public void HandleEnableEvent()
        {
            enableEvent.Post(this.Player);
        }

        override public void HandleDisableEvent()
        {
            disableEvent.Post(this.Player);
        }   
    }
}
