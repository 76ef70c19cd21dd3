// Stands in for uGUI's Toggle and the one-argument UnityAction/UnityEvent it raises: isOn keeps its value and a change raises onValueChanged.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public partial class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> mListeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { mListeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in mListeners.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.UI
{
    public partial class Toggle : Selectable
    {
        public partial class ToggleEvent : Events.UnityEvent<bool> { }

        private bool mIsOn;

        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

        public bool isOn
        {
            get { return mIsOn; }
            set
            {
                if (mIsOn == value)
                    return;
                // Unity also notifies the toggle group and fades the checkmark here; this stub
                // only stores and raises.
                mIsOn = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
