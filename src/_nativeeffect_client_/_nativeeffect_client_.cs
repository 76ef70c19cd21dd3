/*
 * Defines protobuf-net contracts for a native effect row holding an index, a Path string and two
 * signed offsets, plus an _Excel_ wrapper listing rows under tag 1.
 */
namespace _nativeeffect_client_
{
  [ProtoBuf.ProtoContract(Name=@"_nativeeffect_")]
  public class _nativeeffect_ : ProtoBuf.IExtensible
  {
    private uint _index = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// Path starts as an empty string rather than null, matching DefaultValue(""), so an empty Path
    /// is not written and a missing tag 2 reads back as empty.
    /// </summary>
    private string _Path = string.Empty;
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Path", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Path
    {
      get { return _Path; }
      set { _Path = value; }
    }
    private int _Offset = default(int);
    /// <summary>
    /// Offset is a signed int encoded TwosComplement, so small positive values stay short, but a
    /// negative value such as -1 is written as a ten-byte varint.
    /// </summary>
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Offset", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Offset
    {
      get { return _Offset; }
      set { _Offset = value; }
    }
    private int _Offsetup = default(int);
    /// <summary>
    /// Offsetup follows the same signed encoding on tag 4 and, like Offset, is omitted when it is
    /// 0.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Offsetup", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Offsetup
    {
      get { return _Offsetup; }
      set { _Offsetup = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each element is a full _nativeeffect_ message nested under tag 1 of the wrapper.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_nativeeffect_client_._nativeeffect_> _nativeeffectData = new global::System.Collections.Generic.List<_nativeeffect_client_._nativeeffect_>();
    [ProtoBuf.ProtoMember(1, Name=@"nativeeffectData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_nativeeffect_client_._nativeeffect_> nativeeffectData
    {
      get { return _nativeeffectData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
