/*
 * Protobuf-net contracts for the wire protocol. FirstMsg is the handshake payload, carrying a
 * version, a time and a token. RpcPackage wraps either an RpcRequest or an RpcResponse. The
 * ProtoMember tags fix the wire layout, so renumbering a field breaks compatibility with the other
 * side. Each class keeps an extension object, which protobuf-net uses to hold fields not declared
 * here so they survive a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace rpc
{
  [ProtoContract(Name=@"FirstMsg")]
  [Serializable]
  public class FirstMsg : IExtensible
  {
    private uint _version;
    [ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    private uint _time;
    [ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// The token becomes the XOR key for every later message frame; a null or empty token leaves
    /// frames unmasked.
    /// </summary>
    private byte[] _token;
    [ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public byte[] token
    {
      get { return _token; }
      set { _token = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name=@"RpcRequest")]
  [Serializable]
  public class RpcRequest : IExtensible
  {
    /// <summary>
    /// For pushed requests, this id is passed to the server along with the PUSH service type.
    /// </summary>
    private uint _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Defaults to an empty string rather than null, so an absent field reads as "".
    /// </summary>
    private string _service = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"service", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string service
    {
      get { return _service; }
      set { _service = value; }
    }
    private string _method = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"method", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string method
    {
      get { return _method; }
      set { _method = value; }
    }
    /// <summary>
    /// The raw serialized payload; the server converts it based on service and method.
    /// </summary>
    private byte[] _content;
    [ProtoMember(4, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public byte[] content
    {
      get { return _content; }
      set { _content = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [ProtoContract(Name=@"RpcResponse")]
    [Serializable]
    public class RpcResponse : IExtensible
    {
        private uint _id;
        /// <summary>
        /// This is the only field here marked required, and it has no DefaultValue, so it is
        /// written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private byte[] _content;
        [ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// MessagesHandler sets only one of request or response when sending. Unpack checks request
    /// first, so if both were present, the response would be ignored.
    /// </summary>
    [ProtoContract(Name=@"RpcPackage")]
    [Serializable]
    public class RpcPackage : IExtensible
    {
        private RpcRequest _request;
        [ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RpcRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private RpcResponse _response;
        [ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RpcResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
