/*
 * Posts or stops an AudioEvent on Player as the component is enabled or disabled, depending on its
 * EffectSoundParam.
 */
using UnityEngine;

namespace AudioStudio
{
    [AddComponentMenu("AudioStudio/EffectSound3D")]
    public class EffectSound3D : AudioEventHandler
    {
        public EffectSoundParam param = new EffectSoundParam();
        public float transitionDuration = 0.2f;

        public override void HandleEnableEvent()
        {
            if (param.trigger == TriggerState.Enable && param.audioEvent != null)
                param.audioEvent.Post(this.Player);
        }

        public override void HandleDisableEvent()
        {
            if (param.audioEvent != null)
            {
                // With trigger Disable and stop both set, the event is posted and then stopped
                // with the fade.
                if (param.trigger == TriggerState.Disable)
                    param.audioEvent.Post(this.Player);

                if (param.stop)
                    param.audioEvent.Stop(this.Player, (int)(transitionDuration * 1000),AkCurveInterpolation.AkCurveInterpolation_Linear);
            }
        }
    }
}
