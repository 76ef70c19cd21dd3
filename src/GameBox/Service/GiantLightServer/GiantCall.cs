/*
 * Describes one request to a GiantLightServer and the payload types it carries. A GiantCall is
 * built once with its service type, id, service and method names, request content and a flag.
 * After that, only State and Response can change, so other code moves the call along and attaches
 * the reply to the same object. Payloads go through GiantContent, which lets callers ask for raw
 * bytes or a protobuf message without knowing which form was supplied. GiantLightHandler is a base
 * class whose four hooks all do nothing until a subclass overrides them.
 */
using GameBox.Service.ByteStorage;
using GameBox.Service.NetworkManager;

namespace GameBox.Service.GiantLightServer
{
    using System;
    using ProtoBuf;

    internal sealed class GiantCall : IDisposable
    {
        /// <summary>
        /// ignoreResponse is false when omitted; every value is stored as given, with no null or
        /// range checks.
        /// </summary>
        public GiantCall(ServiceType type, uint id, string service, string method, GiantContent request,
            bool ignoreResponse = false)
        {
            this.type = type;
            this.id = id;
            this.service = service;
            this.method = method;
            this.request = request;
            this.ignoreResponse = ignoreResponse;
        }

        /// <summary>
        /// The call holds no resources of its own, so disposing it releases nothing and leaves the
        /// request and response objects untouched.
        /// </summary>
        public void Dispose()
        {
        }

        public ServiceType Type
        {
            get { return type; }
        }

        public GiantCallState State
        {
            get { return state; }
            set { state = value; }
        }

        public uint Id
        {
            get { return id; }
        }

        public string Service
        {
            get { return service; }
        }

        public string Method
        {
            get { return method; }
        }

        public GiantContent Request
        {
            get { return request; }
        }

        /// <summary>
        /// Stays null until something outside this class assigns it.
        /// </summary>
        public GiantContent Response
        {
            get { return response; }
            set { response = value; }
        }

        public bool IgnoreResponse
        {
            get { return ignoreResponse; }
        }

        private ServiceType type;
        private GiantCallState state;
        private uint id = 0;
        private string service = null;
        private string method = null;
        private GiantContent request = null;
        private GiantContent response = null;
        private bool ignoreResponse = false;
    }

    internal abstract class GiantContent
    {
        protected GiantContent()
        {
        }

        /// <summary>
        /// Both base conversions return null, so a subclass that overrides only one leaves the
        /// other returning null, as GiantByteContent does for ToProtoBuf.
        /// </summary>
        public virtual byte[] ToBytes()
        {
            return null;
        }

        public virtual IExtensible ToProtoBuf()
        {
            return null;
        }
    }

    internal class GiantByteContent : GiantContent
    {
        public GiantByteContent(byte[] content)
        {
            this.content = content;
        }

        public override byte[] ToBytes()
        {
            return content;
        }

        private byte[] content = null;
    }

    internal class GiantProtoBufContent : GiantContent
    {
        public GiantProtoBufContent(IExtensible data)
        {
            this.data = data;
        }

        /// <summary>
        /// Serializes again on every call through ByteConverter.ProtoBufToBytes; nothing is cached
        /// here, so edits made to the message after construction appear in the next result.
        /// </summary>
        public override byte[] ToBytes()
        {
            return ByteConverter.ProtoBufToBytes(data);
        }

        public override IExtensible ToProtoBuf()
        {
            return data;
        }

        private IExtensible data = null;
    }

    internal abstract class GiantLightHandler
    {
        protected GiantLightHandler()
        {
        }

        public virtual void Takeover(GiantLightServer server)
        {
        }

        /// <summary>
        /// The parameter types read objects and write bytes here, and the reverse in Unpack; the
        /// base class does nothing in either direction.
        /// </summary>
        public virtual void Pack(GiantLightServer server, IObjectReader reader, IByteArray writer)
        {
        }

        public virtual void Unpack(GiantLightServer server, IByteArray reader, IObjectWriter writer)
        {
        }

        public virtual void Handover(GiantLightServer server)
        {
        }
    }
}
