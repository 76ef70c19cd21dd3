using UnityEngine;

namespace GameBox.Service.GASDK {
    /// <summary>
    /// Puts the platform SDK's sign-in service in the ServiceCenter as IGiantMobile.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class GiantMobileInstaller : GameBox.Framework.ServiceInstaller<IGiantMobile> {

        private sealed class Service : GiantMobile, GameBox.Framework.IService {
            public void Update() {
            }
        }

        protected override GameBox.Framework.IService Create() {
            return new Service();
        }
    }
}
