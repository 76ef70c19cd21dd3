/*
 * Wraps a TCP socket that the main thread polls. Connect starts an asynchronous connect, and
 * Update completes it, drains the available bytes in chunks of at most BufferSize and detects the
 * peer closing. Sends are synchronous and are dropped unless the channel is connected. A socket
 * error or remote close ends in Close(true), which notifies listeners. Because Close returns at
 * once when there is no socket, listeners are notified only once; the owner uses Close(false) when
 * it closes the channel itself.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using GameBox.Framework;

namespace GameBox.Service.NetworkManager {
    /// <summary>
    /// A TCP channel polled from the main thread: Update finishes the connect, reads what has arrived
    /// and notices a closed peer, and tells the listeners through the dispatcher (Connected,
    /// Received with the bytes, Disconnected).
    /// </summary>
    internal class TcpChannel : NetworkChannel, ITcpChannel {
        private Socket socket;
        private Task connecting;
        private string state = ChannelState.DISCONNECTED;

        /// <summary>
        /// The largest chunk one Receive reads and one Received message carries.
        /// </summary>
        public int BufferSize { get; set; } = 4096;

        public string State {
            get { return state; }
        }

        public void Connect(string ip, int port) {
            // Any previous socket is closed silently before a new connect.
            Close(false);
            socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            // Disables Nagle batching so small frames go out without delay.
            socket.NoDelay = true;
            state = ChannelState.CONNECTING;
            try {
                connecting = socket.ConnectAsync(ip, port);
            } catch(Exception e) {
                connecting = Task.FromException(e);     // no address set: fails on the next Update like a refused connect
            }
        }

        public void Send(byte[] bytes, int offset, int count) {
            // Sends made before the connect completes, or after a close, are dropped.
            if(state != ChannelState.CONNECTED) {
                return;
            }
            try {
                socket.Send(bytes, offset, count, SocketFlags.None);
            } catch(Exception) {
                // A failed send closes the channel and notifies listeners.
                Close(true);
            }
        }

        public override void Update() {
            // The connect result is checked only here, once per Update.
            if(state == ChannelState.CONNECTING && connecting.IsCompleted) {
                if(connecting.IsFaulted || connecting.IsCanceled) {
                    Close(true);
                    return;
                }
                state = ChannelState.CONNECTED;
                _Dispatcher.Notify(Message.Connected, null);
            }
            // Each chunk becomes its own Received message; a listener that closes the channel ends
            // the loop through the state change.
            while(state == ChannelState.CONNECTED) {
                try {
                    if(socket.Available > 0) {
                        byte[] buffer = new byte[BufferSize];
                        int count = socket.Receive(buffer, 0, Math.Min(BufferSize, socket.Available), SocketFlags.None);
                        Array.Resize(ref buffer, count);
                        _Dispatcher.Notify(Message.Received, buffer);
                    } else {
                        // A socket that is readable with nothing to read means the peer closed the
                        // connection.
                        if(socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0) {
                            Close(true);
                        }
                        break;
                    }
                } catch(Exception) {
                    // Close sets the state to DISCONNECTED, which ends the loop.
                    Close(true);
                }
            }
        }

        /// <summary>Closes the socket; notify tells the listeners the channel went down.</summary>
        public void Close(bool notify) {
            if(socket == null) {
                return;
            }
            Socket closing = socket;
            // socket is cleared first, so a Close reached again from a listener returns at once.
            socket = null;
            state = ChannelState.DISCONNECTED;
            try {
                // Shutdown can throw on a socket that never connected; Close still runs after it.
                closing.Shutdown(SocketShutdown.Both);
            } catch(Exception) {
            }
            closing.Close();
            if(notify) {
                _Dispatcher.Notify(Message.Disconnected, null);
            }
        }

        public override void Dispose() {
            Close(false);
            base.Dispose();
        }
    }
}
