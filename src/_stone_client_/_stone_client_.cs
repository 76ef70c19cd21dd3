/*
 * Declares the protobuf-net contracts of _stone_client_: the row type _stone_ with five unsigned
 * fields and one float, and an _Excel_ message that carries a list of those rows under tag 1.
 * Integers use varint encoding, and fields equal to their default are left out of the output. Each
 * message keeps unknown fields in its extension object.
 */
namespace _stone_client_
{
  [ProtoBuf.ProtoContract(Name=@"_stone_")]
  [global::System.Serializable]
  public class _stone_ : ProtoBuf.IExtensible
  {
    private uint _type = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// FixedSize stores the float as four bytes whatever its value, unlike the varint uint fields.
    /// A value of 0.0 matches the default, so it is left out and reads back as 0.
    /// </summary>
    private float _radius = default(float);
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"radius", DataFormat = ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float radius
    {
      get { return _radius; }
      set { _radius = value; }
    }
    /// <summary>
    /// prob, killnum, dropnum and droprange are all uint with default 0; nothing here bounds them
    /// beyond the uint range of 0 to 4294967295.
    /// </summary>
    private uint _prob = default(uint);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"prob", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint prob
    {
      get { return _prob; }
      set { _prob = value; }
    }
    private uint _killnum = default(uint);
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"killnum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint killnum
    {
      get { return _killnum; }
      set { _killnum = value; }
    }
    private uint _dropnum = default(uint);
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dropnum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dropnum
    {
      get { return _dropnum; }
      set { _dropnum = value; }
    }
    private uint _droprange = default(uint);
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"droprange", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint droprange
    {
      get { return _droprange; }
      set { _droprange = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  [global::System.Serializable]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// This list is never null and cannot be replaced. Reading appends decoded rows to it, so
    /// merging a second input into the same instance adds those rows after the first ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_stone_client_._stone_> _stoneData = new global::System.Collections.Generic.List<_stone_client_._stone_>();
    [ProtoBuf.ProtoMember(1, Name=@"stoneData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_stone_client_._stone_> stoneData
    {
      get { return _stoneData; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
