/*
 * Defines protobuf-net contracts for a level row holding only an id, and an _Excel_ wrapper whose
 * tag 1 lists those rows.
 */
namespace _level_client_
{
  [ProtoBuf.ProtoContract(Name=@"_level_")]
  public class _level_ : ProtoBuf.IExtensible
  {
    private uint _id = default(uint);
    /// <summary>
    /// An id of 0 equals the declared default, so it is omitted on write and restored as 0 on read,
    /// while ids of 1 and above are written as varints.
    /// </summary>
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
    /// Rows keep the order in which they appear in the input stream.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_level_client_._level_> _levelData = new global::System.Collections.Generic.List<_level_client_._level_>();
    [ProtoBuf.ProtoMember(1, Name=@"levelData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_level_client_._level_> levelData
    {
      get { return _levelData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
