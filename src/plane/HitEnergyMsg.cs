/*
 * Names a bullet by group id and bullet id under tags 1 and 2, exactly as HitBcMsg does, and an
 * energy target by energy_id and energy_type under tags 3 and 4. Every field is an optional
 * unsigned varint that is omitted when zero.
 */
using System;
using ProtoBuf;

namespace plane
{
  [Serializable, ProtoContract(Name=@"HitEnergyMsg")]
  public partial class HitEnergyMsg : IExtensible
  {
    public HitEnergyMsg() {}
    
    private uint _bullet_group_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"bullet_group_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_group_id
    {
      get { return _bullet_group_id; }
      set { _bullet_group_id = value; }
    }
    private uint _bullet_id = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"bullet_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_id
    {
      get { return _bullet_id; }
      set { _bullet_id = value; }
    }
    /// <summary>
    /// Tag 3 here, where HitBcMsg has plane_owner_id, so bytes of one message decoded as the other
    /// would map these fields across without any error.
    /// </summary>
    private uint _energy_id = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"energy_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint energy_id
    {
      get { return _energy_id; }
      set { _energy_id = value; }
    }
    /// <summary>
    /// A numeric code with no enum attached, so any uint is accepted, and 0 is indistinguishable on
    /// the wire from an unset field.
    /// </summary>
    private uint _energy_type = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"energy_type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint energy_type
    {
      get { return _energy_type; }
      set { _energy_type = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
