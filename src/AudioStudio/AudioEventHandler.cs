/*
 * Base for components that react to activation. Start raises the first enable, and later OnEnable
 * calls raise it again. The disable handler runs at most once per component, from OnDisable or
 * OnDestroy, whichever comes first.
 */
using UnityEngine;

namespace AudioStudio
{
    public abstract class AudioEventHandler : AudioGameObject
    {
		private bool started;
		private bool disabled;

		public abstract void HandleEnableEvent();
		public abstract void HandleDisableEvent();

        void Start()
        {
			HandleEnableEvent();
			started = true;
        }

        protected new void OnEnable()
        {
            base.OnEnable();

            // OnEnable runs before Start, so the started check keeps the first activation from
            // firing twice.
            if (started)
            {
                HandleEnableEvent();
            }
        }

        void OnDisable()
        {
            if (started && !disabled)
            {
                HandleDisableEvent();
				disabled = true;
            }
        }

        void OnDestroy()
        {
            if (started && !disabled)
            {
                HandleDisableEvent();
                disabled = true;
            }

            base.OnDestroy();
        }
    }
}
