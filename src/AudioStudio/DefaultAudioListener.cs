/*
 * Adds its GameObject to the default listener list for as long as the component exists.
 */
using UnityEngine;

namespace AudioStudio
{
    [AddComponentMenu("AudioStudio/DefaultAudioListener")]
    [DisallowMultipleComponent]
    public class DefaultAudioListener : AudioGameObject
    {
        void Awake() 
	    { 
            // This Awake hides the base one, so the engine registration has to be called
            // explicitly.
            base.Awake();
		    ListenerManager.DefaultListeners.Add(gameObject);
	    }

        void OnDestroy() 
	    {
		    ListenerManager.DefaultListeners.Remove(gameObject);
            base.OnDestroy();
	    }
    }
}
