/*
 * Posts an audio event when a Toggle on the same object is switched off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace AudioStudio
{ 
    [AddComponentMenu("AudioStudio/ToggleSound")]
    public class ToggleSound : MonoBehaviour
    {
        public AudioEvent audioEvent;

        void Start()
        {
            Toggle btn = this.GetComponent<Toggle>();
            // Without a Toggle on this object, no listener is attached, and PlaySound runs only
            // when called directly.
            if (btn != null)
            {
                btn.onValueChanged.AddListener(delegate (bool isOnChange)
                {
                    // The check reads isOn after the change, so only a switch from on to off plays
                    // the sound.
                    if (btn.isOn == false)
                        PlaySound();
                });
            }
        }

        public void PlaySound()
        {
            audioEvent.Post();
        }
    }
}
