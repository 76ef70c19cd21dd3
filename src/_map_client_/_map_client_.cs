/*
 * Defines protobuf-net contracts for a map row with a single uint id, and an _Excel_ wrapper
 * carrying a repeated list of rows under tag 1.
 */
namespace _map_client_
{
  [ProtoBuf.ProtoContract(Name=@"_map_")]
  public class _map_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starting at default(uint) keeps a new row consistent with the DefaultValue attribute, so an
    /// unset id and an id read as absent are both 0.
    /// </summary>
    private uint _id = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty list is written as no tag-1 fields at all and reads back as an empty list, never
    /// null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_map_client_._map_> _mapData = new global::System.Collections.Generic.List<_map_client_._map_>();
    [ProtoBuf.ProtoMember(1, Name=@"mapData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_map_client_._map_> mapData
    {
      get { return _mapData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
