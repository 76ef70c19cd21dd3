/*
 * Sends a speed for one playerid together with an is_start_split value, as three optional unsigned
 * varints under tags 1 to 3.
 */
using System;
using ProtoBuf;

namespace plane
{
  [Serializable, ProtoContract(Name=@"UpdateSpeedBcMsg")]
  public partial class UpdateSpeedBcMsg : IExtensible
  {
    public UpdateSpeedBcMsg() {}
    
    private uint _playerid = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    /// <summary>
    /// A speed of 0 is omitted and reads back as 0.
    /// </summary>
    private uint _speed = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    /// <summary>
    /// A uint used like a flag; 0 is the default and is not written, so a reader cannot tell an
    /// explicit 0 from an absent field, while any nonzero value is sent unchanged.
    /// </summary>
    private uint _is_start_split = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"is_start_split", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_start_split
    {
      get { return _is_start_split; }
      set { _is_start_split = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
