/*
 * Declares protobuf-net contracts that are plain data holders: each property maps to a numbered
 * wire field, and there is no logic beyond get and set. Numeric fields are all uint, encoded as
 * varints and omitted when zero; strings are omitted when empty; nested messages and list elements
 * are written as length-delimited entries. The container messages DailyTaskDialogDataMsg,
 * MailListMsg, GetRewardSuccessfulltMsg and OneMailContentMsg reuse the item types
 * OneActiveReward, OneDailyTaskInfo, OneMailMsg and OneRewardObjInfo, so changing an item's tags
 * changes every container that holds it. Each class keeps unread fields in its own extension
 * object.
 */
using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// Daily task (plane.Task, plane.TaskPush), mail (plane.Mail, plane.MailPush) and activity
	/// (plane.ActivityPush) messages. A reward object names a table row (id) and a count (num).
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"TaskidMsg")]
  public class TaskidMsg : pb::IExtensible
  {
    /// <summary>
    /// Starts at 0, and because 0 equals the declared default it is never written, so a reader
    /// cannot tell an id of 0 from a missing id.
    /// </summary>
    private uint _id;
    /// <summary>
    /// TwosComplement makes the value a plain varint: id = 300 is written as tag byte 0x08 (field
    /// 1, wire type 0) followed by 0xAC 0x02, three bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Holds fields that this contract does not declare when such a payload is read, so they can be
    /// written back out; GetExtensionObject creates it lazily only when createIfMissing is true.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Same wire shape as TaskidMsg, one uint at tag 1 under another name, so bytes written from
	/// one read back as the other without error.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ActiveNumMsg")]
  public class ActiveNumMsg : pb::IExtensible
  {
    private uint _need_active_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"need_active_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint need_active_num
    {
      get { return _need_active_num; }
      set { _need_active_num = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Two independent varints: id = 3, num = 10 encode as 08 03 10 0A, and a zero in either is
	/// left out, so id = 0, num = 10 shrinks to 10 0A.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneRewardObjInfo")]
  public class OneRewardObjInfo : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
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

	/// <summary>
	/// Element of DailyTaskDialogDataMsg.active_rewards pairing a threshold count with one nested
	/// reward and a claim value; the class enforces no relation between need_active_num here and
	/// ActiveNumMsg or OneDailyTaskInfo.add_active_num.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneActiveReward")]
  public class OneActiveReward : pb::IExtensible
  {
    private uint _need_active_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"need_active_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint need_active_num
    {
      get { return _need_active_num; }
      set { _need_active_num = value; }
    }
    /// <summary>
    /// Starts null and stays null when tag 2 is absent, so readers must check it before reading id
    /// or num; when set it is written as tag byte 0x12 followed by the byte length of the nested
    /// OneRewardObjInfo.
    /// </summary>
    private OneRewardObjInfo _reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OneRewardObjInfo reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    /// <summary>
    /// Stored as a uint rather than a bool, so any value passes through unchanged; only 0 is
    /// dropped on the wire.
    /// </summary>
    private uint _already_got_reward;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"already_got_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint already_got_reward
    {
      get { return _already_got_reward; }
      set { _already_got_reward = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Element of DailyTaskDialogDataMsg.task_rewards. The four counters are independent uints and
	/// nothing here keeps already_done_num within target_num; the reward list and claim value
	/// follow at tags 5 and 6.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneDailyTaskInfo")]
  public class OneDailyTaskInfo : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _already_done_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"already_done_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint already_done_num
    {
      get { return _already_done_num; }
      set { _already_done_num = value; }
    }
    private uint _target_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint target_num
    {
      get { return _target_num; }
      set { _target_num = value; }
    }
    private uint _add_active_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"add_active_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint add_active_num
    {
      get { return _add_active_num; }
      set { _add_active_num = value; }
    }
    /// <summary>
    /// Read-only reference with no setter: reading a payload adds each incoming tag-5 element to
    /// this same list, so merging a second payload into one instance appends to the entries already
    /// present. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneRewardObjInfo> _datas = new global::System.Collections.Generic.List<OneRewardObjInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneRewardObjInfo> datas
    {
      get { return _datas; }
    }
    private uint _already_got_reward;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"already_got_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint already_got_reward
    {
      get { return _already_got_reward; }
      set { _already_got_reward = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Each list is written as one length-delimited entry per element under its own tag, so element
	/// order on the wire matches list order, and the two lists can interleave without mixing.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"DailyTaskDialogDataMsg")]
  public class DailyTaskDialogDataMsg : pb::IExtensible
  {
    private readonly global::System.Collections.Generic.List<OneActiveReward> _active_rewards = new global::System.Collections.Generic.List<OneActiveReward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"active_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneActiveReward> active_rewards
    {
      get { return _active_rewards; }
    }
    private readonly global::System.Collections.Generic.List<OneDailyTaskInfo> _task_rewards = new global::System.Collections.Generic.List<OneDailyTaskInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"task_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneDailyTaskInfo> task_rewards
    {
      get { return _task_rewards; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Pairs a task id with the reward objects at tag 2; with taskid 0 and an empty datas list the
	/// whole message encodes to zero bytes.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"GetRewardSuccessfulltMsg")]
  public class GetRewardSuccessfulltMsg : pb::IExtensible
  {
    private uint _taskid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint taskid
    {
      get { return _taskid; }
      set { _taskid = value; }
    }
    private readonly global::System.Collections.Generic.List<OneRewardObjInfo> _datas = new global::System.Collections.Generic.List<OneRewardObjInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneRewardObjInfo> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Encodes exactly like TaskidMsg: a single uint at tag 1.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"MailidMsg")]
  public class MailidMsg : pb::IExtensible
  {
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
	[global::ProtoBuf.ProtoContract(Name = @"MailidListMsg")]
  public class MailidListMsg : pb::IExtensible
  {
    /// <summary>
    /// Not packed: each id is its own tag-1 varint, so ids [5, 300] encode as 08 05 08 AC 02;
    /// duplicates and order are kept as given, and an empty list yields an empty message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _ids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> ids
    {
      get { return _ids; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Carries the list-level fields of one mail; the text and attached reward objects are in
	/// OneMailContentMsg, which also has a uint id at tag 1.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneMailMsg")]
  public class OneMailMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Strings start as empty rather than null, so an absent title or sender reads as an empty
    /// string, and an empty value is not written at all.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _sender = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sender
    {
      get { return _sender; }
      set { _sender = value; }
    }
    /// <summary>
    /// A plain number with no clock attached: the value is whatever the sender wrote, and because 0
    /// is omitted, an absent field and 0 both read as 0.
    /// </summary>
    private uint _leftsecs;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leftsecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leftsecs
    {
      get { return _leftsecs; }
      set { _leftsecs = value; }
    }
    /// <summary>
    /// The class defines no named values for state; any uint passes through unchanged.
    /// </summary>
    private uint _state;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"MailListMsg")]
  public class MailListMsg : pb::IExtensible
  {
    /// <summary>
    /// Each OneMailMsg is written as its own length-delimited tag-1 entry, in list order; the
    /// readers add into this list instance rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneMailMsg> _mails = new global::System.Collections.Generic.List<OneMailMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneMailMsg> mails
    {
      get { return _mails; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Body of one mail: text at tag 2 and a repeated OneRewardObjInfo list at tag 3, the same id
	/// and num pair used by the task messages.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneMailContentMsg")]
  public class OneMailContentMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _text = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private readonly global::System.Collections.Generic.List<OneRewardObjInfo> _objs = new global::System.Collections.Generic.List<OneRewardObjInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneRewardObjInfo> objs
    {
      get { return _objs; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Two uints, id and open; the class defines no meaning for open's values, and open = 0 is not
	/// written, so id 4 with open 0 encodes as just 08 04.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"IconStateMsg")]
  public class IconStateMsg : pb::IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _open;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint open
    {
      get { return _open; }
      set { _open = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// The activity service: the client only receives its pushes (IActivityPush).
	/// </summary>
	public interface IActivity
	{
	}
}
