/*
 * Registers a new HttpChannel as the IHttpChannel service through ServiceInstaller, with at most
 * one installer per GameObject.
 */
using UnityEngine;

namespace GameBox.Service.NetworkManager {
    [DisallowMultipleComponent]
    public sealed class NetworkManagerInstaller : GameBox.Framework.ServiceInstaller<IHttpChannel> {

        protected override GameBox.Framework.IService Create() {
            return new HttpChannel();
        }
    }
}
