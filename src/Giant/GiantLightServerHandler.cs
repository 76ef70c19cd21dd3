namespace Giant {
    /// <summary>What the light server calls when its connection is ready or goes down.</summary>
    public class GiantLightServerHandler {
        public System.Action OnConnectHandler;
        public System.Action OnDisconnectHandler;

        public GiantLightServerHandler(GameBox.Service.GiantLightServer.IGiantLightServer server) {
        }
    }
}
