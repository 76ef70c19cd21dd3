/*
 * Defines protobuf-net contracts for an object record with eleven optional fields on tags 1 to 11,
 * mixing uint numbers and strings, and an _Excel_ wrapper that lists records under tag 1. Numbers
 * default to 0 and strings to empty, so a record read with missing tags gets those values, and
 * fields equal to their defaults are not written.
 */
namespace _object_client_
{
  [ProtoBuf.ProtoContract(Name=@"_object_")]
  public class _object_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// The id sits on tag 1, and tag numbers rather than property names identify fields on the
    /// wire, so reordering these properties leaves the encoding unchanged.
    /// </summary>
    private uint _id = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = string.Empty;
    /// <summary>
    /// Strings use DataFormat.Default, which protobuf-net writes as length-prefixed UTF-8.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _money = default(uint);
    /// <summary>
    /// money, ticket and plastic are separate uint amounts on tags 3 to 5, and each can be 0, which
    /// is then left out of the output.
    /// </summary>
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint money
    {
      get { return _money; }
      set { _money = value; }
    }
    private uint _ticket = default(uint);
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ticket", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ticket
    {
      get { return _ticket; }
      set { _ticket = value; }
    }
    private uint _plastic = default(uint);
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"plastic", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plastic
    {
      get { return _plastic; }
      set { _plastic = value; }
    }
    private uint _type = default(uint);
    /// <summary>
    /// type and subtype are plain uint codes on tags 6 and 7, with no mapping to meanings made
    /// here.
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _subtype = default(uint);
    [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"subtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint subtype
    {
      get { return _subtype; }
      set { _subtype = value; }
    }
    private uint _activeskinid = default(uint);
    /// <summary>
    /// activeskinid on tag 8 reads as 0 whenever the input omits it, so a stored 0 cannot be told
    /// apart from an absent value.
    /// </summary>
    [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"activeskinid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activeskinid
    {
      get { return _activeskinid; }
      set { _activeskinid = value; }
    }
    private string _image = string.Empty;
    /// <summary>
    /// image, usage and acquire on tags 9 to 11 start as empty strings, so on a new or freshly read
    /// record they are never null.
    /// </summary>
    [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"image", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string image
    {
      get { return _image; }
      set { _image = value; }
    }
    private string _usage = string.Empty;
    [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"usage", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string usage
    {
      get { return _usage; }
      set { _usage = value; }
    }
    private string _acquire = string.Empty;
    [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"acquire", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string acquire
    {
      get { return _acquire; }
      set { _acquire = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags above 11 that appear in the input are kept in this extension store instead of being
    /// discarded.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<_object_client_._object_> _objectData = new global::System.Collections.Generic.List<_object_client_._object_>();
    /// <summary>
    /// Each record in the list is serialized as a nested _object_ message, and because the list has
    /// no setter, deserialization adds records to it.
    /// </summary>
    [ProtoBuf.ProtoMember(1, Name=@"objectData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_object_client_._object_> objectData
    {
      get { return _objectData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
