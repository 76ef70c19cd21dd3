/*
 * Sends, for one playerid, an operation and a state, both drawn from the two nested enums. Members
 * are declared out of tag order, with op under tag 3, state_num under tag 2 and playerid under tag
 * 1, which protobuf-net resolves by tag.
 */
using System;
using ProtoBuf;

namespace plane
{
  [Serializable, ProtoContract(Name=@"StateMsg")]
  public partial class StateMsg : IExtensible
  {
    public StateMsg() {}
    
    [ProtoMember(3, IsRequired = false, Name=@"op", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(StateOp.Op_On)]
    public StateOp op
    {
      get { return _op; }
      set { _op = value; }
    }
    /// <summary>
    /// The initializers equal the DefaultValue attributes, Op_On and State_God, so a fresh message
    /// writes neither field; only Op_Off or State_IsStop appear on the wire.
    /// </summary>
    private StateOp _op = StateOp.Op_On;
    [ProtoMember(2, IsRequired = false, Name=@"state_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(State.State_God)]
    public State state_num
    {
      get { return _state_num; }
      set { _state_num = value; }
    }
    private State _state_num = State.State_God;
    private uint _playerid = default(uint);
    /// <summary>
    /// Values in both enums start at 1, so no named value equals 0.
    /// </summary>
    [ProtoContract(Name=@"StateOp")]
    public enum StateOp
    {
            
      [ProtoEnum(Name=@"Op_On", Value=1)]
      Op_On = 1,
            
      [ProtoEnum(Name=@"Op_Off", Value=2)]
      Op_Off = 2
    }
  
    [ProtoContract(Name=@"State")]
    public enum State
    {
            
      [ProtoEnum(Name=@"State_God", Value=1)]
      State_God = 1,
            
      [ProtoEnum(Name=@"State_IsStop", Value=2)]
      State_IsStop = 2
    }
  
    [ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
