/*
 * Declares protobuf-net contracts for broadcast messages sent during a match. Each class
 * implements IExtensible, so fields that have no mapped member are kept in a private extension
 * object instead of being dropped when a message is decoded. StopOrMoveBeginBcMsg is the only
 * class here that maps members: two nested messages at field numbers 1 and 2. Every other class
 * maps none, so any data a sender puts in them reaches code only through the extension object. No
 * class holds shared or static state, and nothing needs a call order beyond setting members before
 * encoding.
 */
using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// In-match messages of the plane.PlanePush service.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AOIMoveBcMsg")]
  public class AOIMoveBcMsg : pb::IExtensible
  {
    /// <summary>
    /// Holds fields decoded from the wire that match no mapped member. It stays null until
    /// protobuf-net requests it with createIfMissing true, so an instance that never saw an unknown
    /// field allocates nothing extra.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference. Passing
    /// the field by ref lets Extensible.GetExtensionObject store a newly created extension here and
    /// return the same one on later calls.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Both members are nested messages that start as null. A decoded message missing either field
	/// leaves that member null, so handlers check each one before reading inside it.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"StopOrMoveBeginBcMsg")]
  public class StopOrMoveBeginBcMsg : pb::IExtensible
  {
    private MsAndId _ms_and_id = null;
    /// <summary>
    /// Field 1 is length-delimited, so its tag byte is (1 &lt;&lt; 3) | 2 = 10. Only this number
    /// goes on the wire, so renumbering it breaks decoding on any side that still uses 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ms_and_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsAndId ms_and_id
    {
      get { return _ms_and_id; }
      // Assigning null drops field 1 from the next encoding, because the value then equals the
      // declared default of null.
      set { _ms_and_id = value; }
    }
    private MoveInfo _info = null;
    /// <summary>
    /// Tag byte (2 &lt;&lt; 3) | 2 = 18. Decoding assigns fields by number, so the two fields may
    /// arrive in either order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MoveInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Maps no members, so a decoded instance holds any payload only in its extension object and
	/// re-encodes whatever is stored there.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchAddFoodBcMsg")]
  public class BatchAddFoodBcMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Like the other member-less classes here, an instance built in code with no extension data
	/// encodes to zero bytes.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchAddAeroliteMsg")]
  public class BatchAddAeroliteMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AllAeroliteScoreMsg")]
  public class AllAeroliteScoreMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AeroliteDestroyMsg")]
  public class AeroliteDestroyMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"KillEffectMsg")]
  public class KillEffectMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BallChangeMsg")]
  public class BallChangeMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BallRebornMsg")]
  public class BallRebornMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"CountdownMsg")]
  public class CountdownMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"TurnToBcMsg")]
  public class TurnToBcMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneBulletGroupHit")]
  public class OneBulletGroupHit : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneAeroliteHit")]
  public class OneAeroliteHit : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
