/*
 * Carries a batch of plane ids that share one ownerid and one move_speed, so the common values
 * travel once per message while the ids list grows per plane; zero scalars are omitted on the
 * wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace plane
{
  [Serializable, ProtoContract(Name=@"BatchAddPlaneMsg")]
  public partial class BatchAddPlaneMsg : IExtensible
  {
    public BatchAddPlaneMsg() {}
    
    private uint _move_speed = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"move_speed", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint move_speed
    {
      get { return _move_speed; }
      set { _move_speed = value; }
    }
    private uint _ownerid = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"ownerid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ownerid
    {
      get { return _ownerid; }
      set { _ownerid = value; }
    }
    /// <summary>
    /// Repeated uint under tag 3 without IsPacked, so each id is written with its own tag byte
    /// followed by its varint; an empty list sends nothing.
    /// </summary>
    private readonly List<uint> _ids = new List<uint>();
    [ProtoMember(3, Name=@"ids", DataFormat = DataFormat.TwosComplement)]
    public List<uint> ids
    {
      get { return _ids; }
    }

    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
