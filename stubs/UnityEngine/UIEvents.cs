// Stands in for UnityEngine.Events (UnityAction, UnityEvent: listeners kept in order, Invoke calls them) and UnityEngine.EventSystems (UIBehaviour, EventSystem, the drag handlers and PointerEventData they get).
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public partial class UnityEvent
    {
        private readonly List<UnityAction> mListeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { mListeners.Add(call); }
        public void RemoveListener(UnityAction call) { mListeners.Remove(call); }
        public void RemoveAllListeners() { mListeners.Clear(); }
        public void Invoke() { foreach (UnityAction call in mListeners.ToArray()) call(); }
    }

    public partial class UnityEvent<T0, T1>
    {
        private readonly List<UnityAction<T0, T1>> mListeners = new List<UnityAction<T0, T1>>();

        public void AddListener(UnityAction<T0, T1> call) { mListeners.Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { mListeners.Remove(call); }
        public void RemoveAllListeners() { mListeners.Clear(); }
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> call in mListeners.ToArray()) call(arg0, arg1); }
    }
}

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour
    {
        protected virtual void Start() { }
    }

    public partial class EventSystem : UIBehaviour { }

    public partial class PointerEventData
    {
        /// <summary>
        /// The event system passed in is not kept in this stub, whereas Unity's event data stores
        /// it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
