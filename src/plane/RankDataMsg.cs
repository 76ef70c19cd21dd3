/*
 * Carries a list of RankData rows together with my_rank, my_score and three further unsigned
 * values, xy1, xy2 and xy3. The list sits under tag 6 although it is declared first. protobuf-net
 * matches by tag number, so reordering declarations is harmless, while changing a tag number
 * breaks compatibility with the other side.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
  
namespace plane
{
  [Serializable, ProtoContract(Name=@"RankDataMsg")]
  public partial class RankDataMsg : IExtensible
  {
    public RankDataMsg() {}
    
    /// <summary>
    /// Readonly and getter-only, so rows are added to this list rather than replacing it; each row
    /// is a nested RankData message, and an empty list writes nothing.
    /// </summary>
    private readonly List<RankData> _data = new List<RankData>();
    [ProtoMember(6, Name=@"data", DataFormat = DataFormat.Default)]
    public List<RankData> data
    {
      get { return _data; }
    }
  
    /// <summary>
    /// A rank of 0 is the default and is omitted, so the reading side cannot tell it apart from an
    /// unset rank.
    /// </summary>
    private uint _my_rank = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"my_rank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_rank
    {
      get { return _my_rank; }
      set { _my_rank = value; }
    }
    private uint _my_score = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"my_score", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_score
    {
      get { return _my_score; }
      set { _my_score = value; }
    }
    private uint _xy1 = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"xy1", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xy1
    {
      get { return _xy1; }
      set { _xy1 = value; }
    }
    private uint _xy2 = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"xy2", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xy2
    {
      get { return _xy2; }
      set { _xy2 = value; }
    }
    private uint _xy3 = default(uint);
    [ProtoMember(5, IsRequired = false, Name=@"xy3", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xy3
    {
      get { return _xy3; }
      set { _xy3 = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
