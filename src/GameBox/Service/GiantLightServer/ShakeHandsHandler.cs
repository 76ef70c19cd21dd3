/*
 * Reads the server's first framed message and stores its token as the crypt key. It then switches
 * the server to the shared MessagesHandler instance, so only one handshake frame is consumed.
 */
using System;
using GameBox.Service.ByteStorage;
using GameBox.Service.NetworkManager;


namespace GameBox.Service.GiantLightServer {
    internal class ShakeHandsHandler : GiantLightHandler {
        public ShakeHandsHandler() {
            
        }

        /// <summary>
        /// Uses the same framing as MessagesHandler.Unpack: a 4-byte length, then the payload, with
        /// an incomplete frame rewound to its length prefix. This handshake frame is not unmasked.
        /// After parsing, the reader is moved past the payload explicitly.
        /// </summary>
        public override void Unpack(GiantLightServer server, IByteArray reader, IObjectWriter writer) {
            while(reader.Position < reader.Size && (reader.Size - reader.Position) > 4) {
                UInt32 size = reader.ReadUInt32();
                if(reader.Position + size > reader.Size) {
                    reader.Seek(-4, SeekOrigin.Current);
                    return;
                }

                rpc.FirstMsg rpcFirstMsg = ByteConverter.ByteArrayToProtoBuf<rpc.FirstMsg>(reader, reader.Position, (int)size);
                server._CryptToken = rpcFirstMsg.token;

                reader.Seek((int)size, SeekOrigin.Current);
                server._SwitchHandler(Framework.Singleton.GetInstance<MessagesHandler>());
                break;
            }
        }
    }
} // end namespace GameBox.Service.GiantLightServer
