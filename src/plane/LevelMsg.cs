/*
 * Wraps a single unsigned level under tag 1; level 0 equals the default and is not written, so
 * such a message serializes to zero bytes apart from any extension data.
 */
using System;
using ProtoBuf;
  
namespace plane
{
  [Serializable, ProtoContract(Name=@"LevelMsg")]
  public partial class LevelMsg : IExtensible
  {
    public LevelMsg() {}
    
    private uint _level = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
