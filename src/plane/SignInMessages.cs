/*
 * Defines protobuf-net contracts for daily sign-in, cumulative rewards, share gifts and the
 * seven-day login reward table. ReceiveCumulaRewardIdMsg sends a reward id,
 * ReceiveCumulaRewardResultMsg carries an id with a ret value, and DaySigninResultMsg carries a
 * ret alone. MonthSigninInfoMsg combines two counts with two uint lists. Reward contents are
 * baseid and num pairs, either flat in ShareGiftDataMsg or nested in LoginSevenInfoMsg as a list
 * of days, each holding a list of objects. Every class keeps unmapped fields in its extension
 * object.
 */
using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// Sign-in messages of the plane.SignInC2S and plane.SignInS2C services.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ReceiveCumulaRewardIdMsg")]
  public class ReceiveCumulaRewardIdMsg : pb::IExtensible
  {
    /// <summary>
    /// id 0 is the default and is omitted, so a request for id 0 encodes as zero bytes and decodes
    /// back to 0.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ReceiveCumulaRewardResultMsg")]
  public class ReceiveCumulaRewardResultMsg : pb::IExtensible
  {
    /// <summary>
    /// Same field number and type as ReceiveCumulaRewardIdMsg.id, so an id read from that message
    /// can be copied straight into this one.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// ret 0 writes nothing, so a reply for id 5 with ret 0 is just two bytes, tag 8 then 5. A ret
    /// of 1 adds tag 16 and the value 1.
    /// </summary>
    private uint _ret;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ret
    {
      get { return _ret; }
      set { _ret = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"DaySigninResultMsg")]
  public class DaySigninResultMsg : pb::IExtensible
  {
    /// <summary>
    /// The only member; with ret 0 the whole message encodes to zero bytes.
    /// </summary>
    private uint _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ret
    {
      get { return _ret; }
      set { _ret = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"MonthSigninInfoMsg")]
  public class MonthSigninInfoMsg : pb::IExtensible
  {
    /// <summary>
    /// signincount and receivecount are scalars stored apart from the two lists. Nothing here ties
    /// signincount to signinlist.Count, so each reaches the reader exactly as sent.
    /// </summary>
    private uint _signincount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"signincount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint signincount
    {
      get { return _signincount; }
      set { _signincount = value; }
    }
    /// <summary>
    /// Unpacked repeated uint at field 2: entries 1, 2 and 5 go out as tag 16 before each value,
    /// six bytes in all. The list keeps wire order with duplicates intact.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _signinlist = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"signinlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> signinlist
    {
      // Getter only. The list is created with the instance, so it is never null, and decoding
      // appends into it.
      get { return _signinlist; }
    }
    private uint _receivecount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"receivecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint receivecount
    {
      get { return _receivecount; }
      set { _receivecount = value; }
    }
    /// <summary>
    /// Field 4 list with the same rules as signinlist, using tag byte 32 before each entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _cumularewardlist = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name=@"cumularewardlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> cumularewardlist
    {
      get { return _cumularewardlist; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneRewardObj")]
  public class OneRewardObj : pb::IExtensible
  {
    /// <summary>
    /// A baseid and count pair, also used by SeasonRewardMsg.rewards in the social messages.
    /// </summary>
    private uint _baseid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint baseid
    {
      get { return _baseid; }
      set { _baseid = value; }
    }
    private uint _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ShareGiftDataMsg")]
  public class ShareGiftDataMsg : pb::IExtensible
  {
    /// <summary>
    /// Omitted at 0, like the other scalars, and independent of datas.Count.
    /// </summary>
    private uint _share_times;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"share_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint share_times
    {
      get { return _share_times; }
      set { _share_times = value; }
    }
    /// <summary>
    /// Each OneRewardObj is written as its own field 2 entry; an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneRewardObj> _datas = new global::System.Collections.Generic.List<OneRewardObj>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneRewardObj> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneLoginRewardObj")]
  public class OneLoginRewardObj : pb::IExtensible
  {
    /// <summary>
    /// Same field numbers and types as OneRewardObj, so bytes written from one decode as the other,
    /// though C# treats them as unrelated types.
    /// </summary>
    private uint _baseid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint baseid
    {
      get { return _baseid; }
      set { _baseid = value; }
    }
    private uint _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneDayReward")]
  public class OneDayReward : pb::IExtensible
  {
    /// <summary>
    /// The objects for one entry of LoginSevenInfoMsg.days; no day value is stored in this class.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneLoginRewardObj> _objs = new global::System.Collections.Generic.List<OneLoginRewardObj>();
    [global::ProtoBuf.ProtoMember(1, Name=@"objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneLoginRewardObj> objs
    {
      get { return _objs; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"LoginSevenInfoMsg")]
  public class LoginSevenInfoMsg : pb::IExtensible
  {
    /// <summary>
    /// Carries no day number, so an element's index is the only thing that places a OneDayReward,
    /// and days[0] is whichever day the sender put first. Each OneDayReward nests its own objs
    /// list, so the wire holds length-delimited messages inside length-delimited messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneDayReward> _days = new global::System.Collections.Generic.List<OneDayReward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneDayReward> days
    {
      get { return _days; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Maps no members, so an instance with no extension data encodes to zero bytes, and decoding
	/// such a payload yields an instance with nothing set.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AcquireSevenDayRewardOK")]
  public class AcquireSevenDayRewardOK : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
