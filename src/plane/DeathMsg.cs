/*
 * Holds three optional protobuf-net fields: a name string, a relive delay in seconds and an
 * out-of-bound value.
 */
using System;
using ProtoBuf;
  
namespace plane
{
  [Serializable, ProtoContract(Name=@"DeathMsg")]
  public partial class DeathMsg : IExtensible
  {
    public DeathMsg() {}
    
    /// <summary>
    /// Starts as the empty string, which also matches the DefaultValue, so an empty name is not
    /// written and reads back as empty.
    /// </summary>
    private string _killedbyname = "";
    [ProtoMember(1, IsRequired = false, Name=@"killedbyname", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string killedbyname
    {
      get { return _killedbyname; }
      set { _killedbyname = value; }
    }
    private uint _relive_seconds = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"relive_seconds", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint relive_seconds
    {
      get { return _relive_seconds; }
      set { _relive_seconds = value; }
    }
    /// <summary>
    /// A uint used as a flag; only 0 is special on the wire, where it is omitted, while any other
    /// value is sent as is.
    /// </summary>
    private uint _is_out_of_bound = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"is_out_of_bound", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_out_of_bound
    {
      get { return _is_out_of_bound; }
      set { _is_out_of_bound = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
