/*
 * Wraps a single unsigned score under tag 1; a score of 0 is omitted and reads back as 0, so a
 * ScoreMsg with score 0 and no extension data serializes to nothing.
 */
using System;
using ProtoBuf;
  
namespace plane
{
  [Serializable, ProtoContract(Name=@"ScoreMsg")]
  public partial class ScoreMsg : IExtensible
  {
    public ScoreMsg() {}
    
    private uint _my_score = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"my_score", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_score
    {
      get { return _my_score; }
      set { _my_score = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
