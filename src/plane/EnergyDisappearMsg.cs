/*
 * Carries two id lists, ids under tag 1 and eids under tag 2, each filled in place through its
 * getter; with both lists empty and no extension data the message serializes to zero bytes.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace plane
{
  [Serializable, ProtoContract(Name=@"EnergyDisappearMsg")]
  public partial class EnergyDisappearMsg : IExtensible
  {
    public EnergyDisappearMsg() {}
    
    private readonly List<uint> _ids = new List<uint>();
    [ProtoMember(1, Name=@"ids", DataFormat = DataFormat.TwosComplement)]
    public List<uint> ids
    {
      get { return _ids; }
    }

    private readonly List<uint> _eids = new List<uint>();
    [ProtoMember(2, Name=@"eids", DataFormat = DataFormat.TwosComplement)]
    public List<uint> eids
    {
      get { return _eids; }
    }

    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
