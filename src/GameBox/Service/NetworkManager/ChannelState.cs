/*
 * String constants naming the three connection states a channel can be in.
 */
namespace GameBox.Service.NetworkManager {
  public class ChannelState {
    public const string CONNECTING = "connecting";
    public const string CONNECTED = "connected";
    public const string DISCONNECTED = "disconnected";
  }
}
