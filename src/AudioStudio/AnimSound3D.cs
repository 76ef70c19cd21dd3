/*
 * Lets animation or script calls play and stop Wwise events on Player, which is this object when
 * it tracks position and the global sound object otherwise.
 */
using UnityEngine;
namespace AudioStudio
{
    [AddComponentMenu("AudioStudio/AnimSound3D")]
    public class AnimSound3D : AudioGameObject
    {
        public void PlaySound(string eventName)
        {
           AudioManager.Instance.PlaySound(eventName, this.Player);
        }

        public void StopSound(string eventName)
        {
            // Stops with a fixed 300 transition on a linear curve.
            AudioManager.Instance.StopSound(eventName, this.Player, 300, AkCurveInterpolation.AkCurveInterpolation_Linear);
        }

        public void Play(AudioEvent events)
        {
            events.Post(this.Player);
        }

        public void Stop(AudioEvent events)
        {
            events.Stop(this.Player);
        }
    }
}
