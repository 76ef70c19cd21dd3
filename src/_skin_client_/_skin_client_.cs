/*
 * Declares the protobuf-net contracts of _skin_client_: the row type _skin_ with six optional
 * fields, and an _Excel_ message that carries a list of those rows under tag 1. Unsigned numbers
 * use varint encoding, strings start as empty, and fields equal to their defaults are left out of
 * the output. Each message keeps fields it does not know in its extension object.
 */
namespace _skin_client_
{
  [ProtoBuf.ProtoContract(Name=@"_skin_")]
  [global::System.Serializable]
  public class _skin_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// id and skinid are separate fields under tags 1 and 2, and nothing here links them; both read
    /// back as 0 when absent from the input.
    /// </summary>
    private uint _id = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _skinid = default(uint);
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skinid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skinid
    {
      get { return _skinid; }
      set { _skinid = value; }
    }
    private uint _type = default(uint);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _image = string.Empty;
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"image", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string image
    {
      get { return _image; }
      set { _image = value; }
    }
    /// <summary>
    /// money is unsigned, so it cannot be negative; a value of 0 is not written and reads back as
    /// 0.
    /// </summary>
    private uint _money = default(uint);
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"money", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint money
    {
      get { return _money; }
      set { _money = value; }
    }
    private string _team_name = string.Empty;
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"team_name", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string team_name
    {
      get { return _team_name; }
      set { _team_name = value; }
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
    /// Rows are appended in the order they appear on the wire, so the list order matches the order
    /// they were written, and rows with duplicate ids are kept side by side.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_skin_client_._skin_> _skinData = new global::System.Collections.Generic.List<_skin_client_._skin_>();
    [ProtoBuf.ProtoMember(1, Name=@"skinData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_skin_client_._skin_> skinData
    {
      get { return _skinData; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
