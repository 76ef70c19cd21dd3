/*
 * Declares the protobuf-net contracts of _shop_client_: two row types, _skinshap_ and _skinchild_,
 * and an _Excel_ message that holds one list of each under tags 1 and 2. Both row types have the
 * same six optional fields with the same tags, names and wire formats, so bytes written as one
 * decode as the other. Numbers use varint encoding, and strings default to empty rather than null.
 * Each message keeps unknown fields in its extension object, so they survive being read and
 * written back.
 */
namespace _shop_client_
{
  [ProtoBuf.ProtoContract(Name=@"_skinshap_")]
  [global::System.Serializable]
  public class _skinshap_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// TwosComplement writes the uint as a plain varint. With DefaultValue 0, protobuf-net leaves
    /// the field out while it is 0, and a reader then sees 0 again, so 0 and absent cannot be told
    /// apart.
    /// </summary>
    private uint _ID = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Starts as string.Empty, matching DefaultValue(""), so an empty Name is not written and reads
    /// back as empty; the setter also accepts null without a check.
    /// </summary>
    private string _Name = string.Empty;
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private uint _NeedID = default(uint);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NeedID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint NeedID
    {
      get { return _NeedID; }
      set { _NeedID = value; }
    }
    /// <summary>
    /// NeedNum is a uint, so it never holds a negative count. Its varint size grows with the value:
    /// 100 takes one byte and 300 takes two.
    /// </summary>
    private uint _NeedNum = default(uint);
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"NeedNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint NeedNum
    {
      get { return _NeedNum; }
      set { _NeedNum = value; }
    }
    private string _Hot = string.Empty;
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Hot", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Hot
    {
      get { return _Hot; }
      set { _Hot = value; }
    }
    /// <summary>
    /// Hot and Only are free strings; the contract puts no limit on their text, and empty is the
    /// default that is left out when writing.
    /// </summary>
    private string _Only = string.Empty;
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Only", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Only
    {
      get { return _Only; }
      set { _Only = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field for field identical to _skinshap_, with the same tags 1 to 6, names and formats. Only
  /// the contract name differs, and that name is not part of the encoded bytes.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"_skinchild_")]
  [global::System.Serializable]
  public class _skinchild_ : ProtoBuf.IExtensible
  {
    private uint _ID = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Name = string.Empty;
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private uint _NeedID = default(uint);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NeedID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint NeedID
    {
      get { return _NeedID; }
      set { _NeedID = value; }
    }
    private uint _NeedNum = default(uint);
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"NeedNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint NeedNum
    {
      get { return _NeedNum; }
      set { _NeedNum = value; }
    }
    private string _Hot = string.Empty;
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Hot", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Hot
    {
      get { return _Hot; }
      set { _Hot = value; }
    }
    private string _Only = string.Empty;
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Only", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Only
    {
      get { return _Only; }
      set { _Only = value; }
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
    /// Tag 1 holds _skinshap_ rows and tag 2 holds _skinchild_ rows. Because both row types share
    /// one layout, the tag alone decides which type each row is read as.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_shop_client_._skinshap_> _skinshapData = new global::System.Collections.Generic.List<_shop_client_._skinshap_>();
    [ProtoBuf.ProtoMember(1, Name=@"skinshapData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_shop_client_._skinshap_> skinshapData
    {
      get { return _skinshapData; }
    }
  
    private readonly global::System.Collections.Generic.List<_shop_client_._skinchild_> _skinchildData = new global::System.Collections.Generic.List<_shop_client_._skinchild_>();
    [ProtoBuf.ProtoMember(2, Name=@"skinchildData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_shop_client_._skinchild_> skinchildData
    {
      get { return _skinchildData; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
