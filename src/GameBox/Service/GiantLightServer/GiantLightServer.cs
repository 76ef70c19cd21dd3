/*
 * Runs a protobuf RPC client over a TcpChannel, driven from Update. Connect starts with the
 * handshake handler, and the connection counts as up only when that handler hands over through
 * _SwitchHandler. Received bytes pile up in one buffer that the current handler unpacks. Pushes
 * enter through _AddRequest and replies through _SetResponse; both queue their callbacks in
 * dispatches, which _OnReceived runs only after unpacking. Outgoing requests and push answers wait
 * in ready until _Flush has the handler pack them all into one send. Each call is kept both in an
 * arrival-ordered list and in a table keyed by type and id.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GameBox.Framework;
using GameBox.Service.ByteStorage;
using GameBox.Service.NetworkManager;

namespace GameBox.Service.GiantLightServer {
    /// <summary>
    /// PULL: this client sends a request and the server replies. PUSH: the server sends first and
    /// the client may answer through Call.
    /// </summary>
    public enum ServiceType {
        PULL,
        PUSH
    }

    /// <summary>
    /// _AddRequest sets NOTSENT on a queued PULL request and NOTRECEIVED on an incoming push;
    /// _SetResponse sets RECEIVED.
    /// </summary>
    public enum GiantCallState {
        NOTSENT,
        NOTRECEIVED,
        RECEIVED
    }

    /// <summary>Gets the reply of a call (PULL) or the message of a push (PUSH).</summary>
    public delegate void GiantLightCallback(string method, ProtoBuf.IExtensible obj);

    /// <summary>
    /// One service of the server. On a PULL proxy Call sends a request and the handler registered
    /// for the method gets the reply; on a PUSH proxy the handler gets each push and Call answers it.
    /// </summary>
    public interface IGiantLightProxy {
        void Register(string method);
        /// <summary>
        /// A null handler is allowed. On a PULL proxy the request is then sent with ignoreResponse,
        /// and a push for that method is dropped.
        /// </summary>
        void Register(string method, GiantLightCallback handler);
        void Call(string method, ProtoBuf.IExtensible msg);
    }

    public interface IGiantLightServer : IService {
        ITcpChannel Channel { get; }
        bool Connected { get; }
        IGiantLightProxy CreateProxy<T>(string service, ServiceType type);
        void Connect(string ip, int port, Giant.GiantLightServerHandler handler);
        void Disconnect();
    }

    internal class GiantLightProxy : IGiantLightProxy {
        private readonly GiantLightServer server;
        /// <summary>
        /// One handler per method name; registering the same method again replaces the earlier
        /// handler.
        /// </summary>
        private readonly Dictionary<string, GiantLightCallback> handlers = new Dictionary<string, GiantLightCallback>();

        public GiantLightProxy(GiantLightServer server, string service, Type contract, ServiceType type) {
            this.server = server;
            Service = service;
            Contract = contract;
            Type = type;
        }

        public string Service { get; private set; }
        public Type Contract { get; private set; }
        public ServiceType Type { get; private set; }

        public void Register(string method) {
            Register(method, null);
        }

        public void Register(string method, GiantLightCallback handler) {
            handlers[method] = handler;
        }

        public void Call(string method, ProtoBuf.IExtensible msg) {
            server._Call(this, method, msg);
        }

        /// <summary>
        /// Returns null both for an unregistered method and for one registered without a handler.
        /// </summary>
        public GiantLightCallback GetHandler(string method) {
            GiantLightCallback handler;
            handlers.TryGetValue(method, out handler);
            return handler;
        }
    }

    /// <summary>
    /// The RPC client. Everything runs on the thread calling Update (the main thread): it reads the
    /// channel, lets the handler (handshake, then messages) unpack the frames, calls the proxies'
    /// handlers, then packs and sends the calls that are ready.
    /// </summary>
    public class GiantLightServer : IGiantLightServer, IObjectReader {
        private readonly TcpChannel channel = new TcpChannel();
        private readonly ByteArrayStorage storage = new ByteArrayStorage();
        private readonly Dictionary<string, GiantLightProxy> proxies = new Dictionary<string, GiantLightProxy>();
        /// <summary>
        /// Calls in arrival order; _Call scans it from the front to find the oldest unanswered
        /// push.
        /// </summary>
        private readonly LinkedList<GiantCall> calls = new LinkedList<GiantCall>();
        /// <summary>
        /// Keyed by _GetTableId, so a reply finds its call without walking the list.
        /// </summary>
        private readonly Dictionary<ulong, LinkedListNode<GiantCall>> table = new Dictionary<ulong, LinkedListNode<GiantCall>>();
        /// <summary>
        /// Nodes ready to be packed. _Flush keeps calling Pack until this is empty, and ReadOne
        /// hands out the entries.
        /// </summary>
        private readonly Queue<LinkedListNode<GiantCall>> ready = new Queue<LinkedListNode<GiantCall>>();
        /// <summary>
        /// Callbacks collected during unpacking; _OnReceived runs them only after the whole buffer
        /// has been processed.
        /// </summary>
        private readonly List<Action> dispatches = new List<Action>();
        private GiantLightHandler handler;
        private Giant.GiantLightServerHandler serverHandler;
        /// <summary>
        /// Holds received bytes not yet consumed; after each receive the leftover moves to the
        /// start of a fresh buffer.
        /// </summary>
        private IByteArray received;
        private bool connected;
        /// <summary>
        /// Set by the first _SwitchHandler after Connect, so OnConnectHandler runs once, at the end
        /// of that receive.
        /// </summary>
        private bool justConnected;
        /// <summary>
        /// Last PULL request id. _Call pre-increments it, so the first id is 1, and Connect does
        /// not reset it.
        /// </summary>
        private uint lastId;

        public GiantLightServer() {
            channel._Dispatcher.AddListener(Message.Received, _OnReceived);
            // A peer close or socket failure reaches _Close with notify set, so the owner's
            // OnDisconnectHandler runs.
            channel._Dispatcher.AddListener(Message.Disconnected, (owner, data) => _Close(true));
        }

        public ITcpChannel Channel {
            get { return channel; }
        }

        public bool Connected {
            get { return connected; }
        }

        public IGiantLightProxy CreateProxy<T>(string service, ServiceType type) {
            GiantLightProxy proxy = new GiantLightProxy(this, service, typeof(T), type);
            // A second proxy for the same service replaces the first in the map, so later replies
            // and pushes for that service use the new proxy's contract and handlers.
            proxies[service] = proxy;
            return proxy;
        }

        public void Connect(string ip, int port, Giant.GiantLightServerHandler handler) {
            // Closes any earlier connection without the disconnect callback and drops its pending
            // calls.
            _Close(false);
            serverHandler = handler;
            _CryptToken = null;
            this.handler = Singleton.GetInstance<ShakeHandsHandler>();
            this.handler.Takeover(this);
            received = storage.Alloc(channel.BufferSize);
            // Only starts the connect; the channel finishes it on a later Update.
            channel.Connect(ip, port);
        }

        /// <summary>Closes the connection without calling OnDisconnectHandler; safe to call from it.</summary>
        public void Disconnect() {
            _Close(false);
        }

        public void Update() {
            // Reads before sending, then _Flush sends everything queued so far in one packet.
            channel.Update();
            _Flush();
        }

        public object ReadOne() {
            // Throws if the queue is empty (Queue.Dequeue); _Flush calls Pack only while entries
            // remain.
            return ready.Dequeue();
        }

        internal byte[] _CryptToken { get; set; }

        internal ByteArrayStorage _Storage {
            get { return storage; }
        }

        internal Dictionary<ulong, LinkedListNode<GiantCall>> _Table {
            get { return table; }
        }

        internal ulong _GetTableId(ServiceType type, uint id) {
            // PULL is 0 and PUSH is 1 in the high 32 bits. PULL id 5 gives 5 and PUSH id 5 gives
            // 4294967301, so the two kinds never share a key.
            return (ulong)type << 32 | id;
        }

        internal void _SwitchHandler(GiantLightHandler next) {
            handler.Handover(this);
            handler = next;
            handler.Takeover(this);
            // Only the first switch, at the end of the handshake, marks the connection up; later
            // switches change only the handler.
            if(!connected) {
                connected = true;
                justConnected = true;
            }
        }

        internal void _AddRequest(ServiceType type, uint id, string service, string method, GiantContent content, bool ignoreResponse) {
            GiantCall call = new GiantCall(type, id, service, method, content, ignoreResponse);
            LinkedListNode<GiantCall> node = calls.AddLast(call);
            // A repeated type and id replaces the table entry, while the older node stays in
            // calls.
            table[_GetTableId(type, id)] = node;
            if(type == ServiceType.PULL) {
                call.State = GiantCallState.NOTSENT;
                ready.Enqueue(node);
                return;
            }
            // A push stays in calls with no Response until Call answers it.
            call.State = GiantCallState.NOTRECEIVED;
            GiantLightCallback callback = _GetHandler(service, method);
            // With no handler the push is dropped at once, so nothing waits for an answer to it.
            if(callback == null) {
                _RemoveCall(node);
                return;
            }
            // The content is turned into a protobuf message only when the callback runs.
            dispatches.Add(() => callback(method, content == null ? null : content.ToProtoBuf()));
        }

        internal void _SetResponse(ServiceType type, uint id, GiantContent content) {
            LinkedListNode<GiantCall> node;
            // A reply with no matching call is ignored, for example one whose call _Close has
            // already cleared.
            if(!table.TryGetValue(_GetTableId(type, id), out node)) {
                return;
            }
            GiantCall call = node.Value;
            call.Response = content;
            call.State = GiantCallState.RECEIVED;
            // The call leaves the list and table before its callback runs, so the same id can't be
            // answered twice.
            _RemoveCall(node);
            // The handler is looked up at reply time, so one registered after the request was sent
            // still gets the reply.
            GiantLightCallback callback = _GetHandler(call.Service, call.Method);
            if(callback != null) {
                dispatches.Add(() => callback(call.Method, content == null ? null : content.ToProtoBuf()));
            }
        }

        internal void _RemoveCall(LinkedListNode<GiantCall> node) {
            // List is null once the node has been removed, so a second removal leaves the list
            // alone.
            if(node.List != null) {
                calls.Remove(node);
            }
            ulong key = _GetTableId(node.Value.Type, node.Value.Id);
            LinkedListNode<GiantCall> current;
            // Removes the key only if it still points at this node, so a newer call with the same
            // key keeps its entry.
            if(table.TryGetValue(key, out current) && current == node) {
                table.Remove(key);
            }
        }

        /// <summary>Decodes a reply (PULL: the method's return type) or a push (PUSH: its parameter type).</summary>
        internal GiantContent _ConvertContent(string service, string method, byte[] bytes) {
            GiantLightProxy proxy;
            MethodInfo info;
            // null when the service has no proxy or its contract has no method of that name.
            if(!proxies.TryGetValue(service, out proxy) || (info = proxy.Contract.GetMethod(method)) == null) {
                return null;
            }
            // A PUSH contract method needs at least one parameter; the type of its first parameter
            // is the push's type.
            Type type = proxy.Type == ServiceType.PULL ? info.ReturnType : info.GetParameters()[0].ParameterType;
            // null bytes are decoded as an empty message.
            return new GiantProtoBufContent(ByteConverter.BytesToProtoBuf(type, bytes ?? new byte[0]));
        }

        internal void _Call(GiantLightProxy proxy, string method, ProtoBuf.IExtensible msg) {
            // Before the handshake ends, or after a close, calls are dropped without notice.
            if(!connected) {
                return;
            }
            if(proxy.Type == ServiceType.PULL) {
                _AddRequest(ServiceType.PULL, ++lastId, proxy.Service, method, new GiantProtoBufContent(msg), proxy.GetHandler(method) == null);
                return;
            }
            // Answers the oldest push of this service and method that has no Response yet; if no
            // push is waiting, the answer is dropped.
            foreach(GiantCall call in calls) {
                if(call.Type == ServiceType.PUSH && call.Response == null && call.Service == proxy.Service && call.Method == method) {
                    call.Response = new GiantProtoBufContent(msg);
                    // calls.Find looks the node up again so it can be queued for sending.
                    ready.Enqueue(calls.Find(call));
                    return;
                }
            }
        }

        private GiantLightCallback _GetHandler(string service, string method) {
            GiantLightProxy proxy;
            return proxies.TryGetValue(service, out proxy) ? proxy.GetHandler(method) : null;
        }

        private void _OnReceived(object owner, object data) {
            byte[] bytes = (byte[])data;
            // New bytes go at the end while the read position stays on the first unconsumed byte.
            int position = received.Position;
            received.Seek(0, SeekOrigin.End);
            received.WriteBytes(bytes, 0, bytes.Length);
            received.Position = position;

            GiantLightHandler before;
            // Unpack runs again only when the handler has switched and bytes remain, so frames
            // that arrive right after the handshake reply go to the new handler in the same
            // receive.
            do {
                before = handler;
                handler.Unpack(this, received, null);
            } while(handler != before && received.Size > received.Position);

            // Whatever the handler left unread is copied to the start of a new buffer of at least
            // BufferSize bytes, so consumed bytes are not kept across receives.
            byte[] rest = received.ReadBytes(received.Size - received.Position);
            received.Release();
            received = storage.Alloc(Math.Max(rest.Length, channel.BufferSize));
            received.WriteBytes(rest, 0, rest.Length);
            received.Position = 0;

            // The connect callback runs after unpacking but before the message callbacks of the
            // same receive.
            if(justConnected) {
                justConnected = false;
                if(serverHandler != null && serverHandler.OnConnectHandler != null) {
                    serverHandler.OnConnectHandler();
                }
            }
            // Snapshot: if a callback calls Disconnect and _Close clears dispatches, the rest of
            // this batch still runs.
            Action[] pending = dispatches.ToArray();
            dispatches.Clear();
            foreach(Action dispatch in pending) {
                try {
                    dispatch();
                } catch(Exception e) {
                    SDK.Lib.Ctx.mInstance.mLogSys.error(e.ToString());   // a handler's fault is logged; the connection stays up
                }
            }
        }

        private void _Flush() {
            // Nothing is allocated or sent when no call is ready.
            if(!connected || ready.Count == 0) {
                return;
            }
            IByteArray writer = storage.Alloc(channel.BufferSize);
            // Every ready call goes into one buffer; the loop stops early if the connection drops
            // while packing.
            while(connected && ready.Count > 0) {
                handler.Pack(this, this, writer);
            }
            writer.Seek(0, SeekOrigin.Begin);
            byte[] bytes = writer.ReadBytes(writer.Size);
            writer.Release();
            channel.Send(bytes, 0, bytes.Length);
        }

        private void _Close(bool notify) {
            // The channel closes without its own Disconnected notice, so _Close is not entered
            // again through the listener.
            channel.Close(false);
            connected = false;
            justConnected = false;
            // Pending requests and pushes are dropped, and their callbacks never run.
            calls.Clear();
            table.Clear();
            ready.Clear();
            dispatches.Clear();
            if(notify && serverHandler != null && serverHandler.OnDisconnectHandler != null) {
                serverHandler.OnDisconnectHandler();
            }
        }
    }
}
