/*
 * Lists plane ids under a single playerid; the id list is getter-only and is filled in place, both
 * when building the message and when protobuf-net reads it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace plane
{
  [Serializable, ProtoContract(Name=@"BatchRemovePlaneBcMsg")]
  public partial class BatchRemovePlaneBcMsg : IExtensible
  {
    public BatchRemovePlaneBcMsg() {}
    
    private uint _playerid = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    /// <summary>
    /// An empty list writes nothing, so a message with no ids decodes the same as one that never
    /// added any.
    /// </summary>
    private readonly List<uint> _plane_ids = new List<uint>();
    [ProtoMember(2, Name=@"plane_ids", DataFormat = DataFormat.TwosComplement)]
    public List<uint> plane_ids
    {
      get { return _plane_ids; }
    }

    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
