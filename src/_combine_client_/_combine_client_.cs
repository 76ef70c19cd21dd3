/*
 * Defines two protobuf-net messages: _combine_ carries one item id, and _Excel_ holds a repeated
 * list of them under tag 1.
 */
namespace _combine_client_
{
  [ProtoBuf.ProtoContract(Name=@"_combine_")]
  public class _combine_ : ProtoBuf.IExtensible
  {
    private uint _itemid = default(uint);
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, and with DefaultValue 0 an itemid of 0 is
    /// not written and reads back as 0 when the tag is absent.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extensible creates the extension store on demand through the ref field when createIfMissing
    /// is true, keeping fields this contract does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<_combine_client_._combine_> _combineData = new global::System.Collections.Generic.List<_combine_client_._combine_>();
    [ProtoBuf.ProtoMember(1, Name=@"combineData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_combine_client_._combine_> combineData
    {
      get { return _combineData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
