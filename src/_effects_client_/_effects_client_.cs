/*
 * Defines protobuf-net contracts for effect rows with four unsigned fields, turns, num, radius and
 * direction, on tags 1 to 4, and an _Excel_ wrapper listing them under tag 1. Each field is
 * optional on the wire and defaults to 0.
 */
namespace _effects_client_
{
  [ProtoBuf.ProtoContract(Name=@"_effects_")]
  public class _effects_ : ProtoBuf.IExtensible
  {
    private uint _turns = default(uint);
    /// <summary>
    /// Tags 1 to 4 fix the wire identity of these fields, so renaming a property leaves the
    /// encoding unchanged, but changing a number breaks reading existing data.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"turns", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint turns
    {
      get { return _turns; }
      set { _turns = value; }
    }
    private uint _num = default(uint);
    /// <summary>
    /// Like the other fields, num is skipped on write when it equals 0, because DefaultValue marks
    /// 0 as the implicit value.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    private uint _radius = default(uint);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"radius", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint radius
    {
      get { return _radius; }
      set { _radius = value; }
    }
    private uint _direction = default(uint);
    /// <summary>
    /// The uint type keeps direction non-negative, and as a varint a value up to 127 takes one byte
    /// while 128 and above take two or more.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"direction", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store holds any tags beyond 1 to 4 found in the input, so they can be written
    /// back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<_effects_client_._effects_> _effectsData = new global::System.Collections.Generic.List<_effects_client_._effects_>();
    [ProtoBuf.ProtoMember(1, Name=@"effectsData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_effects_client_._effects_> effectsData
    {
      get { return _effectsData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
