/*
 * Plays its AudioEvent on the global sound object whenever the Button on the same GameObject is
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AudioStudio
{
    [AddComponentMenu("AudioStudio/ButtonSound")]
    public class ButtonSound : MonoBehaviour {

        public AudioEvent audioEvent;
        void Start()
        {
            Button btn = this.GetComponent<Button>();
            // Without a Button the listener is never added, so the component stays silent.
            if (btn != null && btn.onClick != null)
            {
                btn.onClick.AddListener(this.PlaySound);
            }
        }

        public void PlaySound()
        {
            audioEvent.Post();
        }
    }
}
