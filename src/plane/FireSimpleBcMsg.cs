/*
 * Describes one fired shot with the same first eight fields and tag numbers as AOIBulletGroupMsg,
 * but without a skin id or a per-bullet list. All values are unsigned varints, and any field left
 * at zero is skipped on the wire, so a reader cannot tell an explicit zero from an absent field.
 * Because tags 1 to 8 match in number and type, bytes written from this class decode into
 * AOIBulletGroupMsg with skinid 0 and an empty bullet list. In the other direction, tags 9 and 10
 * land in this class's extension object.
 */
using System;
using ProtoBuf;

namespace plane
{
  [Serializable, ProtoContract(Name=@"FireSimpleBcMsg")]
  public partial class FireSimpleBcMsg : IExtensible
  {
    public FireSimpleBcMsg() {}
    
    /// <summary>
    /// An angle stored as a whole unsigned number, so fractional or negative angles have no
    /// representation here.
    /// </summary>
    private uint _dir_angle = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"dir_angle", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dir_angle
    {
      get { return _dir_angle; }
      set { _dir_angle = value; }
    }
    private uint _x = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint x
    {
      get { return _x; }
      set { _x = value; }
    }
    private uint _y = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint y
    {
      get { return _y; }
      set { _y = value; }
    }
    private uint _life_seconds = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"life_seconds", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint life_seconds
    {
      get { return _life_seconds; }
      set { _life_seconds = value; }
    }
    private uint _speed = default(uint);
    [ProtoMember(5, IsRequired = false, Name=@"speed", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    private uint _shooter_id = default(uint);
    [ProtoMember(6, IsRequired = false, Name=@"shooter_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shooter_id
    {
      get { return _shooter_id; }
      set { _shooter_id = value; }
    }
    private uint _bullet_group_id = default(uint);
    [ProtoMember(7, IsRequired = false, Name=@"bullet_group_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_group_id
    {
      get { return _bullet_group_id; }
      set { _bullet_group_id = value; }
    }
    /// <summary>
    /// A uint holds up to 4294967295, so a millisecond count reaches that limit after about 49.7
    /// days.
    /// </summary>
    private uint _fire_ms = default(uint);
    [ProtoMember(8, IsRequired = false, Name=@"fire_ms", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fire_ms
    {
      get { return _fire_ms; }
      set { _fire_ms = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
