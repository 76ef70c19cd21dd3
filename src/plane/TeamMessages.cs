/*
 * Defines protobuf-net data contracts: plain classes whose private fields back public properties
 * tagged with ProtoMember numbers, so ProtoBuf.Serializer can write and read them as protobuf
 * messages. Some messages nest others. EnterTeamResponse and AddTeamMemberMsg carry
 * OneTeamMemberMsg entries, and OnePageFriendDataMsg, TeamRankDataMsg and InitOid2UidMsg hold
 * lists of OneFriendDataMsg, OneTeamRankDataMsg and OneOid2UidMsg. No class holds logic or shared
 * state; each keeps its own extension object. Scalars whose DefaultValue equals their initial
 * value are left off the wire while they still hold it, so zero and empty string read back the
 * same as absent.
 */
using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// Messages of the plane.Team and plane.TeamPush services. Tags follow the field order; xy1 and
	/// xy2 pack a position as x in the high 16 bits and y in the low 16 bits.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"EnterTeamMsg")]
  public class EnterTeamMsg : pb::IExtensible
  {
    /// <summary>
    /// Starts at 0, which matches the DefaultValue below. An unset teamid is therefore not written,
    /// and a reader cannot tell 0 from missing.
    /// </summary>
    private uint _teamid;
    /// <summary>
    /// Tag 1 with TwosComplement writes the uint as a plain varint: teamid 5 becomes the key byte
    /// 0x08 followed by 0x05, and 300 needs two bytes, 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }
    /// <summary>
    /// Initialised to the empty string so the getter returns a string on a fresh object. An empty
    /// nickname is not serialized because it equals the declared default.
    /// </summary>
    private string _nickname = "";
    /// <summary>
    /// DataFormat.Default for a string gives a length-delimited UTF-8 field. Tag 2 is what readers
    /// match on, so changing it breaks messages built from the current contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    /// <summary>
    /// Store that protobuf-net uses to keep fields it read but this contract does not declare, so
    /// they survive a read-then-write round trip.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation. The Extensible helper allocates the store through the
    /// ref when createIfMissing is true; otherwise a never-used store stays null.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// One member entry, used both as an element of EnterTeamResponse.members and as the single
	/// nested payload of AddTeamMemberMsg.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneTeamMemberMsg")]
  public class OneTeamMemberMsg : pb::IExtensible
  {
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _nickname = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    /// <summary>
    /// header_imgid is carried as a bare number; nothing here maps it to anything or checks its
    /// range.
    /// </summary>
    private uint _header_imgid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"header_imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint header_imgid
    {
      get { return _header_imgid; }
      set { _header_imgid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Reply with a team name, two uint values and a member list. total_num is a separate field, so
	/// nothing here ties it to members.Count.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"EnterTeamResponse")]
  public class EnterTeamResponse : pb::IExtensible
  {
    private string _teamname = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string teamname
    {
      get { return _teamname; }
      set { _teamname = value; }
    }
    private uint _total_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_num
    {
      get { return _total_num; }
      set { _total_num = value; }
    }
    /// <summary>
    /// A leader_uid of 0 is indistinguishable from unset, because 0 is the default and is skipped
    /// on write.
    /// </summary>
    private uint _leader_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leader_uid
    {
      get { return _leader_uid; }
      set { _leader_uid = value; }
    }
    /// <summary>
    /// Readonly and exposed without a setter. protobuf-net fills repeated fields by adding to the
    /// existing list, so reading into an object that already has entries appends rather than
    /// replaces. Callers fill it through members.Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneTeamMemberMsg> _members = new global::System.Collections.Generic.List<OneTeamMemberMsg>();
    /// <summary>
    /// No IsPacked flag, so each OneTeamMemberMsg is written as its own length-delimited tag 4
    /// entry in list order. An empty list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneTeamMemberMsg> members
    {
      get { return _members; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Wrapper around a bare list of uid values, since a protobuf message body cannot itself be a
	/// repeated field.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UidListMsg")]
  public class UidListMsg : pb::IExtensible
  {
    /// <summary>
    /// Unpacked repeated uint: each element costs its own key byte plus varint, so uids 1, 2, 3
    /// encode as 08 01 08 02 08 03.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> uids
    {
      get { return _uids; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Single-field wrapper: a message holding only an empty nickname serializes to zero bytes.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"NicknameMsg")]
  public class NicknameMsg : pb::IExtensible
  {
    private string _nickname = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// page is passed through unchanged with no bounds check here. Page 0 is omitted on the wire
	/// like any other default.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"PageNumMsg")]
  public class PageNumMsg : pb::IExtensible
  {
    private uint _page;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page
    {
      get { return _page; }
      set { _page = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"EnterRoomResponse")]
  public class EnterRoomResponse : pb::IExtensible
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
    /// mode is a raw uint with no enum mapping here, so any value passes through unchanged.
    /// </summary>
    private uint _mode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    /// <summary>
    /// leftseconds is unsigned, so it cannot carry a negative remaining time. 0 and absent read
    /// back the same.
    /// </summary>
    private uint _leftseconds;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftseconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leftseconds
    {
      get { return _leftseconds; }
      set { _leftseconds = value; }
    }
    /// <summary>
    /// AOIPlayerInfo entries are written one per tag 4 field. As with the other lists,
    /// deserializing appends to whatever is already here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AOIPlayerInfo> _players = new global::System.Collections.Generic.List<AOIPlayerInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AOIPlayerInfo> players
    {
      get { return _players; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AddTeamMemberMsg")]
  public class AddTeamMemberMsg : pb::IExtensible
  {
    /// <summary>
    /// pos is a plain uint with no range check. A pos of 0 is not written, so the reader gets 0
    /// from the default.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// Defaults to null, matching DefaultValue(null), so a message without a member leaves this
    /// null after reading. Check it before touching the nested fields.
    /// </summary>
    private OneTeamMemberMsg _member = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OneTeamMemberMsg member
    {
      get { return _member; }
      set { _member = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Carries both pos and uid; nothing here checks that the two agree.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"RemoveTeamMemberMsg")]
  public class RemoveTeamMemberMsg : pb::IExtensible
  {
    private uint _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private uint _uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"InviteMsg")]
  public class InviteMsg : pb::IExtensible
  {
    private uint _teamid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }
    /// <summary>
    /// inviter_acc is a string, unlike the uint fields around it, so it is written length-delimited
    /// under tag 2.
    /// </summary>
    private string _inviter_acc = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inviter_acc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string inviter_acc
    {
      get { return _inviter_acc; }
      set { _inviter_acc = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Six scalar fields with tags 1 to 6 in declaration order. sex, level and state are raw uint
	/// values with no enum mapping here.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneFriendDataMsg")]
  public class OneFriendDataMsg : pb::IExtensible
  {
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _account = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private uint _header_imgid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"header_imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint header_imgid
    {
      get { return _header_imgid; }
      set { _header_imgid = value; }
    }
    private uint _sex;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _state;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

	/// <summary>
	/// total_num and page_num are independent numbers sent alongside datas; nothing here derives
	/// either from datas.Count.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OnePageFriendDataMsg")]
  public class OnePageFriendDataMsg : pb::IExtensible
  {
    private uint _total_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_num
    {
      get { return _total_num; }
      set { _total_num = value; }
    }
    private uint _page_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page_num
    {
      get { return _page_num; }
      set { _page_num = value; }
    }
    private readonly global::System.Collections.Generic.List<OneFriendDataMsg> _datas = new global::System.Collections.Generic.List<OneFriendDataMsg>();
    [global::ProtoBuf.ProtoMember(3, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneFriendDataMsg> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AddMemberInRoomMsg")]
  public class AddMemberInRoomMsg : pb::IExtensible
  {
    /// <summary>
    /// The count is sent as given; nothing here checks it against uids.Count.
    /// </summary>
    private uint _member_num_before_add;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member_num_before_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint member_num_before_add
    {
      get { return _member_num_before_add; }
      set { _member_num_before_add = value; }
    }
    /// <summary>
    /// uids go unpacked under tag 2, one key per element, and reading into a reused instance
    /// appends.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> uids
    {
      get { return _uids; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// pos sits under tag 1 and nickname under tag 2. As in the other messages, pos 0 and an empty
	/// nickname are both omitted when written.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"NewNickNameMsg")]
  public class NewNickNameMsg : pb::IExtensible
  {
    private uint _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private string _nickname = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// members here is a list of uint values written as varints under tag 2.
	/// EnterTeamResponse.members holds nested OneTeamMemberMsg messages under tag 4 instead, so the
	/// two responses do not share a layout.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"TeamEnterRoomResponse")]
  public class TeamEnterRoomResponse : pb::IExtensible
  {
    private uint _teamid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }
    private readonly global::System.Collections.Generic.List<uint> _members = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> members
    {
      get { return _members; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Three uint fields with no nesting; an entry whose fields are all zero serializes to an empty
	/// nested message.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneTeamRankDataMsg")]
  public class OneTeamRankDataMsg : pb::IExtensible
  {
    private uint _team_skinid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_skinid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint team_skinid
    {
      get { return _team_skinid; }
      set { _team_skinid = value; }
    }
    private uint _member_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint member_num
    {
      get { return _member_num; }
      set { _member_num = value; }
    }
    /// <summary>
    /// score is a varint, so values up to 127 take one byte and the largest uint takes five.
    /// </summary>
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

	/// <summary>
	/// Mixes scalar fields for the caller's own team with a repeated list of per-team entries under
	/// tag 7.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"TeamRankDataMsg")]
  public class TeamRankDataMsg : pb::IExtensible
  {
    private uint _my_score;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"my_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_score
    {
      get { return _my_score; }
      set { _my_score = value; }
    }
    private uint _my_team_rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"my_team_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_team_rank
    {
      get { return _my_team_rank; }
      set { _my_team_rank = value; }
    }
    private uint _my_teamskinid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"my_teamskinid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_teamskinid
    {
      get { return _my_teamskinid; }
      set { _my_teamskinid = value; }
    }
    private uint _my_team_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"my_team_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_team_num
    {
      get { return _my_team_num; }
      set { _my_team_num = value; }
    }
    /// <summary>
    /// Worked packing: x 300 and y 50 give (300 &lt;&lt; 16) | 50 = 19660850. Decoding uses xy1
    /// &gt;&gt; 16 for x and xy1 &amp; 0xFFFF for y, so each coordinate must fit 0 to 65535.
    /// </summary>
    private uint _xy1;
    /// <summary>
    /// The packed value costs four varint bytes while x is below 4096 (19660850 is one such case)
    /// and five once x reaches 4096, since the value then reaches 2^28.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"xy1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xy1
    {
      get { return _xy1; }
      set { _xy1 = value; }
    }
    /// <summary>
    /// Same packing as xy1. A position of x 0, y 0 packs to 0, is omitted, and reads back as 0.
    /// </summary>
    private uint _xy2;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"xy2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xy2
    {
      get { return _xy2; }
      set { _xy2 = value; }
    }
    /// <summary>
    /// Entries keep list order on the wire. Deserializing into a reused instance appends to the
    /// existing entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneTeamRankDataMsg> _datas = new global::System.Collections.Generic.List<OneTeamRankDataMsg>();
    [global::ProtoBuf.ProtoMember(7, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneTeamRankDataMsg> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// One oid and uid pair. Both default to 0, so a pair of zeros is written as an empty nested
	/// message.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneOid2UidMsg")]
  public class OneOid2UidMsg : pb::IExtensible
  {
    private uint _oid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint oid
    {
      get { return _oid; }
      set { _oid = value; }
    }
    private uint _uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Pairs travel in list order. Nothing here rejects duplicate oid values, so a consumer
	/// building a lookup must decide which entry wins.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"InitOid2UidMsg")]
  public class InitOid2UidMsg : pb::IExtensible
  {
    /// <summary>
    /// Each pair is a nested length-delimited tag 1 entry. Reading into a reused instance appends
    /// to the pairs already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneOid2UidMsg> _datas = new global::System.Collections.Generic.List<OneOid2UidMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneOid2UidMsg> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
