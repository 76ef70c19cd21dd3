using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// In-match messages of the plane.PlanePush service. Positions are packed like the others (xy: x in
	/// the high 16 bits, y in the low 16 bits).
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AOIMoveBcMsg")]
  public class AOIMoveBcMsg : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<OneAOIPlayerMoveInfoMsg> _moves = new global::System.Collections.Generic.List<OneAOIPlayerMoveInfoMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"moves", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneAOIPlayerMoveInfoMsg> moves
    {
      get { return _moves; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"StopOrMoveBeginBcMsg")]
  public class StopOrMoveBeginBcMsg : pb::IExtensible
  {
    private MsAndId _ms_and_id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ms_and_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsAndId ms_and_id
    {
      get { return _ms_and_id; }
      set { _ms_and_id = value; }
    }
    private MoveInfo _info = null;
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

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchAddFoodBcMsg")]
  public class BatchAddFoodBcMsg : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<FoodMsg> _foods = new global::System.Collections.Generic.List<FoodMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"foods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FoodMsg> foods
    {
      get { return _foods; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneAeroliteMsg")]
  public class OneAeroliteMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _xy;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xy
    {
      get { return _xy; }
      set { _xy = value; }
    }
    private uint _score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchAddAeroliteMsg")]
  public class BatchAddAeroliteMsg : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<OneAeroliteMsg> _aerolites = new global::System.Collections.Generic.List<OneAeroliteMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"aerolites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneAeroliteMsg> aerolites
    {
      get { return _aerolites; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AllAeroliteScoreMsg")]
  public class AllAeroliteScoreMsg : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<OneAeroliteMsg> _aerolites = new global::System.Collections.Generic.List<OneAeroliteMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"aerolites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneAeroliteMsg> aerolites
    {
      get { return _aerolites; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AeroliteDestroyMsg")]
  public class AeroliteDestroyMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _killer;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"killer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint killer
    {
      get { return _killer; }
      set { _killer = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"KillEffectMsg")]
  public class KillEffectMsg : pb::IExtensible
  {
    private uint _killer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"killer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint killer
    {
      get { return _killer; }
      set { _killer = value; }
    }
    private uint _killed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"killed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint killed
    {
      get { return _killed; }
      set { _killed = value; }
    }
    private uint _effectid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"effectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint effectid
    {
      get { return _effectid; }
      set { _effectid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BallChangeMsg")]
  public class BallChangeMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _owner;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"owner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint owner
    {
      get { return _owner; }
      set { _owner = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BallRebornMsg")]
  public class BallRebornMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _xy;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xy
    {
      get { return _xy; }
      set { _xy = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"CountdownMsg")]
  public class CountdownMsg : pb::IExtensible
  {
    private uint _secs;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"secs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint secs
    {
      get { return _secs; }
      set { _secs = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"TurnToBcMsg")]
  public class TurnToBcMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _angle;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint angle
    {
      get { return _angle; }
      set { _angle = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneBulletGroupHit")]
  public class OneBulletGroupHit : pb::IExtensible
  {
    private uint _bullet_group_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bullet_group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_group_id
    {
      get { return _bullet_group_id; }
      set { _bullet_group_id = value; }
    }
    private uint _bullet_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bullet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_id
    {
      get { return _bullet_id; }
      set { _bullet_id = value; }
    }
    private uint _plane_owner_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"plane_owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plane_owner_id
    {
      get { return _plane_owner_id; }
      set { _plane_owner_id = value; }
    }
    private uint _plane_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"plane_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plane_id
    {
      get { return _plane_id; }
      set { _plane_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneAeroliteHit")]
  public class OneAeroliteHit : pb::IExtensible
  {
    private uint _bullet_group_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bullet_group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_group_id
    {
      get { return _bullet_group_id; }
      set { _bullet_group_id = value; }
    }
    private uint _bullet_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bullet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bullet_id
    {
      get { return _bullet_id; }
      set { _bullet_id = value; }
    }
    private uint _aerolite_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"aerolite_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint aerolite_id
    {
      get { return _aerolite_id; }
      set { _aerolite_id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
