/*
 * Defines the protobuf-net wire contract for a group of bullets. AOIBulletGroupMsg carries the
 * shared firing data once: angle, origin, lifetime, speed, shooter, group id, fire time and skin.
 * It also carries a repeated list of OneBuleltInfo entries, one per bullet, each with its own id
 * and signed position. Both classes are plain property bags, and the ProtoMember tag numbers alone
 * decide how reader and writer match fields. Scalars equal to their declared default of zero are
 * omitted on the wire, and tags the class does not declare are kept in the extension object so
 * they survive a read-and-rewrite.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace plane
{
  [Serializable, ProtoContract(Name=@"OneBuleltInfo")]
  public partial class OneBuleltInfo : IExtensible
  {
    public OneBuleltInfo() {}
    
    /// <summary>
    /// Tag 1, varint-encoded; a value of 0 matches the DefaultValue and is not written, so a reader
    /// sees 0 both for an explicit zero and for an absent field.
    /// </summary>
    private uint _id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Signed, but with TwosComplement a negative value is written as a full 64-bit varint: -1
    /// takes 10 bytes, while a small positive value such as 100 takes one.
    /// </summary>
    private int _x = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    /// <summary>
    /// Holds fields with tags this class does not declare, created lazily through
    /// GetExtensionObject, so unknown data read from the wire is written back out rather than
    /// dropped.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"AOIBulletGroupMsg")]
  public partial class AOIBulletGroupMsg : IExtensible
  {
    public AOIBulletGroupMsg() {}
    
    private uint _dir_angle = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"dir_angle", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dir_angle
    {
      get { return _dir_angle; }
      set { _dir_angle = value; }
    }
    /// <summary>
    /// Unsigned here, unlike the signed coordinates of each OneBuleltInfo, so the group origin
    /// cannot carry a negative value.
    /// </summary>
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
    private uint _fire_ms = default(uint);
    [ProtoMember(8, IsRequired = false, Name=@"fire_ms", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fire_ms
    {
      get { return _fire_ms; }
      set { _fire_ms = value; }
    }
    private uint _skinid = default(uint);
    [ProtoMember(9, IsRequired = false, Name=@"skinid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skinid
    {
      get { return _skinid; }
      set { _skinid = value; }
    }
    /// <summary>
    /// Readonly with a getter only, so the list is filled in place by callers and by protobuf-net
    /// when reading; each entry is written as a nested message under tag 10, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<OneBuleltInfo> _bullets = new List<OneBuleltInfo>();
    [ProtoMember(10, Name=@"bullets", DataFormat = DataFormat.Default)]
    public List<OneBuleltInfo> bullets
    {
      get { return _bullets; }
    }

    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
