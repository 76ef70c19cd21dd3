/*
 * Registers the GiantLightServer service with the framework: Create returns a new GiantLightServer
 * instance. The component requires a NetworkManagerInstaller on the same GameObject and allows
 * only one per object.
 */
using UnityEngine;

namespace GameBox.Service.GiantLightServer {
    [RequireComponent(typeof(NetworkManager.NetworkManagerInstaller))]
    [HelpURL("http://203.0.113.10/GameBox/help/interface_game_box_1_1_service_1_1_giant_light_server_1_1_i_giant_light_server.html")]
    [DisallowMultipleComponent]
    public sealed class GiantLightServerInstaller : GameBox.Framework.ServiceInstaller<IGiantLightServer> {

        protected override GameBox.Framework.IService Create() {
            return new GiantLightServer();
        }
    }
}
