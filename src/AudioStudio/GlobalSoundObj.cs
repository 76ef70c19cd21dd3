using UnityEngine;

namespace AudioStudio
{
    /// <summary>
    /// Sits on the global sound object. Each frame it hands the listener lists to the engine; custom
    /// listeners apply to this object.
    /// </summary>
    public class GlobalSoundObj : MonoBehaviour
    {
        void Update()
        {
            ListenerManager.DefaultListeners.Refresh();
            ListenerManager.CustomListeners.Refresh(this.gameObject);
        }
    }
}
