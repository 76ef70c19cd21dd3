/*
 * Names a bullet by its group id plus its id, and a plane by its owner id plus its plane id. All
 * four fields are optional unsigned varints, so an id of 0 is not written and reads back as 0.
 */
using System;
using ProtoBuf;

namespace plane
{
  [Serializable, ProtoContract(Name=@"HitBcMsg")]
  public partial class HitBcMsg : IExtensible
  {
    public HitBcMsg() {}
    
    private uint _bullet_group_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"bullet_group_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_group_id
    {
      get { return _bullet_group_id; }
      set { _bullet_group_id = value; }
    }
    /// <summary>
    /// Tags 1 and 2 carry the same pair of fields, with the same types, as tags 1 and 2 of
    /// HitEnergyMsg.
    /// </summary>
    private uint _bullet_id = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"bullet_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_id
    {
      get { return _bullet_id; }
      set { _bullet_id = value; }
    }
    /// <summary>
    /// Tag 3; together with plane_id under tag 4 it identifies the plane.
    /// </summary>
    private uint _plane_owner_id = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"plane_owner_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plane_owner_id
    {
      get { return _plane_owner_id; }
      set { _plane_owner_id = value; }
    }
    private uint _plane_id = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"plane_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plane_id
    {
      get { return _plane_id; }
      set { _plane_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
