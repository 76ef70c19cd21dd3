using UnityEngine;

namespace GameBox.Framework {
    /// <summary>
    /// Put on a GameObject: creates the service, registers it in the ServiceCenter as T and
    /// updates it each frame.
    /// </summary>
    public abstract class ServiceInstaller<T> : MonoBehaviour {
        private IService service;

        protected abstract IService Create();

        void Awake() {
            service = Create();
            ServiceCenter.Register<T>(service);
        }

        void Update() {
            service.Update();
        }
    }
}
