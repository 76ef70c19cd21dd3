/*
 * Holds one ranking row with a player id, a score and a player name.
 */
using System;
using ProtoBuf;

namespace plane
{
  [Serializable, ProtoContract(Name=@"RankData")]
  public partial class RankData : IExtensible
  {
    public RankData() {}
    
    private uint _playerid = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    /// <summary>
    /// Declared before playername but carries tag 3, while playername has tag 2; protobuf-net
    /// orders and matches fields by tag number, not by declaration order, so the wire layout is id,
    /// name, score.
    /// </summary>
    private uint _score = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// An empty name matches the DefaultValue and is omitted, reading back as the empty string.
    /// </summary>
    private string _playername = "";
    [ProtoMember(2, IsRequired = false, Name=@"playername", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playername
    {
      get { return _playername; }
      set { _playername = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
