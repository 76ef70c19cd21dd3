/*
 * Frames, XOR-masks and parses RPC traffic after the handshake has set the server's crypt token.
 * Pack takes one queued call node and, depending on its state, writes either a request frame or a
 * response frame. Each frame is a 4-byte length followed by a masked protobuf RpcPackage. Unpack
 * walks incoming bytes frame by frame, unmasks them, and hands pushed requests and matching pull
 * responses back to the server. Both methods do nothing while the server is disconnected, and both
 * use _HandleCryptContent, so the same token masks outgoing bytes and unmasks incoming ones.
 */
using System;
using System.Collections.Generic;
using GameBox.Service.ByteStorage;
using GameBox.Service.NetworkManager;

namespace GameBox.Service.GiantLightServer {
    internal class MessagesHandler : GiantLightHandler {

        public MessagesHandler() {
        }

        /// <summary>
        /// Moves a call forward one step. A NOTSENT call is sent as a request and becomes
        /// NOTRECEIVED. A NOTRECEIVED call has its response sent and is removed from the server.
        /// Calls in any other state are left as they are.
        /// </summary>
        public override void Pack(GiantLightServer server, IObjectReader reader, IByteArray writer) {
            if(!server.Connected) {
                return;
            }

            LinkedListNode<GiantCall> enode =  reader.ReadOne() as LinkedListNode<GiantCall>;
            GiantCall call = enode.Value;
            switch(call.State) {
            case GiantCallState.NOTSENT:
                call.State = GiantCallState.NOTRECEIVED;
                IByteArray rpcRequest = _PackRequest(server, call);
                writer.WriteByteArray(rpcRequest);
                rpcRequest.Release();

                // A call that expects no reply is removed right after sending, since no response
                // will be matched to it.
                if(call.IgnoreResponse) {
                    server._RemoveCall(enode);
                }
                break;
            case GiantCallState.NOTRECEIVED:
                IByteArray rpcResponse = _PackResponse(server, call);
                writer.WriteByteArray(rpcResponse);
                rpcResponse.Release();
                server._RemoveCall(enode);
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Reads as many complete frames as the buffer holds. The loop needs more than 4 bytes
        /// left, so a buffer holding only a length prefix waits for more data. If the declared
        /// length runs past the end, the reader moves back 4 bytes so the next call re-reads the
        /// length. Example: Size 10, Position 0, length 20 gives 4+20 &gt; 10, so it seeks back to
        /// 0 and stops.
        /// </summary>
        public override void Unpack(GiantLightServer server, IByteArray reader, IObjectWriter writer) {
            while(server.Connected && reader.Position < reader.Size && reader.Size - reader.Position > 4) {
                UInt32 size = reader.ReadUInt32();
                if(reader.Position + size > reader.Size) {
                    reader.Seek(-4, SeekOrigin.Current);
                    break;
                }

                // The payload is unmasked in place before protobuf parsing.
                Byte[] rpcPackageBytes = _HandleCryptContent(server, reader.ReadBytes((int)size));
                rpc.RpcPackage rpcPackage = ByteConverter.BytesToProtoBuf<rpc.RpcPackage>(rpcPackageBytes, 0, rpcPackageBytes.Length);

                GiantContent content = null;
                if(rpcPackage.request != null) {
                    //接收服务器推送
                    rpc.RpcRequest rpcRequest = rpcPackage.request;
                    content = server._ConvertContent(rpcRequest.service, rpcRequest.method, rpcRequest.content);
                    server._AddRequest(ServiceType.PUSH, rpcRequest.id, rpcRequest.service, rpcRequest.method, content, false);
                } else if(rpcPackage.response != null) {
                    rpc.RpcResponse rpcResponse = rpcPackage.response;
                    LinkedListNode<GiantCall> enode = null;
                    // A response is matched to a pending call through the PULL table key for its
                    // id. A response with no pending call is dropped without notice.
                    if(server._Table.TryGetValue(server._GetTableId(ServiceType.PULL, rpcResponse.id), out enode)) {
                        GiantCall call = enode.Value;
                        // The response carries only an id and content, so the stored call's
                        // service and method decide how the content is converted.
                        content = server._ConvertContent(call.Service, call.Method, rpcResponse.content);
                        server._SetResponse(ServiceType.PULL, rpcResponse.id, content);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a request package from the call's id, service, method and serialized Request,
        /// then frames it.
        /// </summary>
        IByteArray _PackRequest(GiantLightServer server, GiantCall call) {
            rpc.RpcRequest rpcRequest = new rpc.RpcRequest();
            rpcRequest.id = call.Id;
            rpcRequest.service = call.Service;
            rpcRequest.method = call.Method;
            rpcRequest.content = call.Request.ToBytes();

            rpc.RpcPackage rpcPackage = new rpc.RpcPackage();
            rpcPackage.request = rpcRequest;

            return _PackPackage(server, rpcPackage);
        }

        /// <summary>
        /// Builds a response package that carries only the call's id and serialized Response;
        /// service and method are not sent.
        /// </summary>
        IByteArray _PackResponse(GiantLightServer server, GiantCall call) {
            rpc.RpcResponse rpcResponse = new rpc.RpcResponse();
            rpcResponse.id = call.Id;
            rpcResponse.content = call.Response.ToBytes();

            rpc.RpcPackage rpcPackage = new rpc.RpcPackage();
            rpcPackage.response = rpcResponse;

            return _PackPackage(server, rpcPackage);
        }

        /// <summary>
        /// Produces one frame: a 4-byte length of the masked payload, then the payload itself.
        /// Example: a 12-byte package gives a 16-byte buffer whose first field is 12. The buffer is
        /// rewound to 0 so the caller reads it from the start.
        /// </summary>
        IByteArray _PackPackage(GiantLightServer server, rpc.RpcPackage rpcPackage) {
            Byte[] rpcPackageBytes = ByteConverter.ProtoBufToBytes<rpc.RpcPackage>(rpcPackage);
            rpcPackageBytes = _HandleCryptContent(server, rpcPackageBytes);

            IByteArray bytes = server._Storage.Alloc(4 + rpcPackageBytes.Length);
            bytes.WriteUInt32((UInt32)rpcPackageBytes.Length);
            bytes.WriteBytes(rpcPackageBytes, 0, rpcPackageBytes.Length);
            bytes.Seek(0, SeekOrigin.Begin);

            return bytes;
        }

        /// <summary>
        /// XORs each byte with the token byte at i modulo the token length, so the token repeats
        /// along the content. With a 3-byte token, byte 4 uses token byte 1. The array is changed
        /// in place and also returned. A null or empty token leaves the content unchanged, and
        /// applying the mask twice restores the original.
        /// </summary>
        Byte[] _HandleCryptContent(GiantLightServer server, Byte[] content) {
            if(server._CryptToken != null && server._CryptToken.Length > 0) {
                for(int i = 0; i < content.Length; ++i) {
                    int index = i % server._CryptToken.Length;
                    content[i] = (Byte)(content[i] ^ server._CryptToken[index]);
                }
            }

            return content;
        }
    } // end class MessagesHandler
} // end namespace GameBox.Service.GiantLightServer
