/*
 * Wraps one unsigned shotcd value under tag 1 as a varint; values below 128 take one byte after
 * the tag, and 0 is not written at all.
 */
using System;
using ProtoBuf;
  
namespace plane
{
  [Serializable, ProtoContract(Name=@"ShotCDMsg")]
  public partial class ShotCDMsg : IExtensible
  {
    public ShotCDMsg() {}
    
    private uint _shotcd = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"shotcd", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shotcd
    {
      get { return _shotcd; }
      set { _shotcd = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
