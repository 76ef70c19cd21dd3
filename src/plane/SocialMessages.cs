/*
 * Defines protobuf-net contracts for player profiles, follow lists, rankings, sharing totals and
 * private chat. Several classes wrap a single field (UidMsg, ImgIDMsg, AccountMsg, SignMsg,
 * PurgatoryRankType, ShortLinkMsg). Larger messages reuse a few building blocks: SocialOpResultMsg
 * and FindFriendResultMsg carry retcode and error_str, the two paged follow lists carry
 * OneFriendDataMsg entries, both rank messages carry OnePurgatoryRankDataMsg rows, and the chat
 * messages carry a ChatUserInfoMsg. Players are keyed by a uint uid, narrower than the ulong item
 * uid in the object messages, or by an account string. Every class keeps unmapped fields in its
 * extension object.
 */
using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// Social and chat messages of the plane.ReqSocialInfo and plane.PushSocialInfo services. A retcode
	/// of 0 means the operation succeeded; otherwise error_str says why.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UidMsg")]
  public class UidMsg : pb::IExtensible
  {
    /// <summary>
    /// A uint, so it cannot carry an ObjectMsg uid above 4,294,967,295. 0 is omitted, so a UidMsg
    /// for uid 0 is empty.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	[global::ProtoBuf.ProtoContract(Name = @"ImgIDMsg")]
  public class ImgIDMsg : pb::IExtensible
  {
    /// <summary>
    /// Same type as the header_imgid members of MainPageInfoMsg, GamePageInfoMsg and
    /// ChatUserInfoMsg, so a value moves between them without conversion; 0 is omitted.
    /// </summary>
    private uint _imgid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint imgid
    {
      get { return _imgid; }
      set { _imgid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"PersonalInfoMsg")]
  public class PersonalInfoMsg : pb::IExtensible
  {
    /// <summary>
    /// sex, age and areacode are independent uints, each omitted at 0. A message with only age 20
    /// set encodes as two bytes: tag 16, then 20.
    /// </summary>
    private uint _sex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private uint _age;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint age
    {
      get { return _age; }
      set { _age = value; }
    }
    /// <summary>
    /// Named areacode at field 3 here but area_code at field 4 in MainPageInfoMsg. Code copying
    /// between the two classes has to map both the name and the number by hand.
    /// </summary>
    private uint _areacode;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"areacode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint areacode
    {
      get { return _areacode; }
      set { _areacode = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AccountMsg")]
  public class AccountMsg : pb::IExtensible
  {
    /// <summary>
    /// Written as a UTF-8 string with a length prefix. The empty default writes nothing, so "" and
    /// an absent field decode the same.
    /// </summary>
    private string _account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SignMsg")]
  public class SignMsg : pb::IExtensible
  {
    /// <summary>
    /// Same string rules as account. MainPageInfoMsg also has a sign string, at field 5.
    /// </summary>
    private string _sign = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"FollowUnfollowViewMsg")]
  public class FollowUnfollowViewMsg : pb::IExtensible
  {
    /// <summary>
    /// Pairs an account string with a page number; both are omitted at their defaults.
    /// </summary>
    private string _account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    /// <summary>
    /// page_num 0 is the default and is not written, so asking for page 0 and leaving the field out
    /// look the same to a reader.
    /// </summary>
    private uint _page_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint page_num
    {
      get { return _page_num; }
      set { _page_num = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"PurgatoryRankType")]
  public class PurgatoryRankType : pb::IExtensible
  {
    /// <summary>
    /// Same number and type as PurgatoryRankDataMsg.type, so a type taken from this message can be
    /// copied into, or compared with, that message's field directly.
    /// </summary>
    private uint _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"MainPageInfoMsg")]
  public class MainPageInfoMsg : pb::IExtensible
  {
    /// <summary>
    /// Twelve members at fields 1 to 12. A new member needs an unused number, 13 or above, and
    /// numbers up to 15 still fit in a one-byte tag. A decoder built from this class keeps any
    /// number it does not map in the extension object.
    /// </summary>
    private string _account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private uint _sex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private uint _age;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint age
    {
      get { return _age; }
      set { _age = value; }
    }
    private uint _area_code;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"area_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint area_code
    {
      get { return _area_code; }
      set { _area_code = value; }
    }
    /// <summary>
    /// Field 5 is a length-delimited string with tag byte 42; an empty sign is omitted.
    /// </summary>
    private string _sign = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }
    /// <summary>
    /// following_num and followed_num differ by two letters and sit at fields 6 and 7, so swapping
    /// them would still compile and still decode.
    /// </summary>
    private uint _following_num;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"following_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint following_num
    {
      get { return _following_num; }
      set { _following_num = value; }
    }
    private uint _followed_num;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"followed_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint followed_num
    {
      get { return _followed_num; }
      set { _followed_num = value; }
    }
    /// <summary>
    /// viewed_num is at field 8; like every counter here, it is skipped at 0.
    /// </summary>
    private uint _viewed_num;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"viewed_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint viewed_num
    {
      get { return _viewed_num; }
      set { _viewed_num = value; }
    }
    /// <summary>
    /// Field 9 here, while GamePageInfoMsg puts header_imgid at 8 and ChatUserInfoMsg puts it at 2;
    /// only the name is shared across these classes.
    /// </summary>
    private uint _header_imgid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"header_imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint header_imgid
    {
      get { return _header_imgid; }
      set { _header_imgid = value; }
    }
    /// <summary>
    /// Tag byte (10 &lt;&lt; 3) | 0 = 80, so a level of 100 costs two bytes in total.
    /// </summary>
    private uint _level;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// A uint rather than a bool, so any value can arrive; it is omitted at 0.
    /// OneCheckFollowResultMsg has the same member at field 2.
    /// </summary>
    private uint _already_followed;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"already_followed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint already_followed
    {
      get { return _already_followed; }
      set { _already_followed = value; }
    }
    /// <summary>
    /// Field 12, the highest number in use here; 0 is omitted.
    /// </summary>
    private uint _state;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private pb::IExtension extensionObject;
    /// <summary>
    /// Holds any field numbers above 12, or any other unmapped numbers, seen while decoding.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SocialOpResultMsg")]
  public class SocialOpResultMsg : pb::IExtensible
  {
    /// <summary>
    /// With retcode 0 and both strings empty, nothing is written, and the message encodes to zero
    /// bytes.
    /// </summary>
    private uint _retcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    /// <summary>
    /// UTF-8 with a length prefix, so an error text of 10 ASCII characters costs 12 bytes with its
    /// tag and length.
    /// </summary>
    private string _error_str = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string error_str
    {
      get { return _error_str; }
      set { _error_str = value; }
    }
    /// <summary>
    /// A third string at field 3, next to the code and the error text; it is also omitted when
    /// empty.
    /// </summary>
    private string _new_account = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"new_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string new_account
    {
      get { return _new_account; }
      set { _new_account = value; }
    }
    /// <summary>
    /// Unmapped fields of a result, kept so that a re-encoded message carries them on.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OnePageFollowingDataMsg")]
  public class OnePageFollowingDataMsg : pb::IExtensible
  {
    /// <summary>
    /// total_num and page_num travel alongside datas. Nothing here derives one from another, so
    /// datas.Count is only the number of rows in this message.
    /// </summary>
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
    /// <summary>
    /// Each OneFriendDataMsg is written as its own length-delimited field 3 entry. The list is
    /// never null, and decoding into an instance that already holds rows appends to them.
    /// </summary>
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
	[global::ProtoBuf.ProtoContract(Name = @"OnePageFollowedDataMsg")]
  public class OnePageFollowedDataMsg : pb::IExtensible
  {
    /// <summary>
    /// Same layout and field numbers as OnePageFollowingDataMsg, so bytes of one decode as the
    /// other; only the C# type tells which list a message carries.
    /// </summary>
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
	[global::ProtoBuf.ProtoContract(Name = @"GamePageInfoMsg")]
  public class GamePageInfoMsg : pb::IExtensible
  {
    /// <summary>
    /// total_game through highest_combo are counters at fields 1 to 7, each skipped at 0. A page
    /// with all counters at 0 may carry only header_imgid and account.
    /// </summary>
    private uint _total_game;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_game", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_game
    {
      get { return _total_game; }
      set { _total_game = value; }
    }
    private uint _total_champion;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_champion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_champion
    {
      get { return _total_champion; }
      set { _total_champion = value; }
    }
    private uint _total_mvp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_mvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_mvp
    {
      get { return _total_mvp; }
      set { _total_mvp = value; }
    }
    private uint _total_destroy;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_destroy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_destroy
    {
      get { return _total_destroy; }
      set { _total_destroy = value; }
    }
    private uint _total_kill;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_kill
    {
      get { return _total_kill; }
      set { _total_kill = value; }
    }
    /// <summary>
    /// highest_score and highest_combo are uints, so the largest value either can hold is
    /// 4,294,967,295.
    /// </summary>
    private uint _highest_score;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"highest_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint highest_score
    {
      get { return _highest_score; }
      set { _highest_score = value; }
    }
    private uint _highest_combo;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"highest_combo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint highest_combo
    {
      get { return _highest_combo; }
      set { _highest_combo = value; }
    }
    private uint _header_imgid;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"header_imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint header_imgid
    {
      get { return _header_imgid; }
      set { _header_imgid = value; }
    }
    /// <summary>
    /// account is the last field, 9, here, but it is field 1 in MainPageInfoMsg and
    /// SkinPageInfoMsg. A reader matches fields only by these numbers.
    /// </summary>
    private string _account = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SkinPageInfoMsg")]
  public class SkinPageInfoMsg : pb::IExtensible
  {
    /// <summary>
    /// Pairs an account string at field 1 with a list of uint indexes; each is omitted when empty.
    /// </summary>
    private string _account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    /// <summary>
    /// Unpacked repeated uint at field 2, with tag byte 16 before each entry. Values keep wire
    /// order, and duplicates are not removed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _indexes = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"indexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> indexes
    {
      get { return _indexes; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"FindFriendResultMsg")]
  public class FindFriendResultMsg : pb::IExtensible
  {
    /// <summary>
    /// Repeats SocialOpResultMsg's retcode and error_str at the same numbers, 1 and 2, and adds one
    /// optional nested entry at 3. The bytes of a SocialOpResultMsg with an empty new_account
    /// therefore decode here, with data left null.
    /// </summary>
    private uint _retcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    private string _error_str = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string error_str
    {
      get { return _error_str; }
      set { _error_str = value; }
    }
    /// <summary>
    /// Null unless field 3 was decoded, so readers check it for null whatever retcode holds.
    /// </summary>
    private OneFriendDataMsg _data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OneFriendDataMsg data
    {
      get { return _data; }
      set { _data = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ShareDataMsg")]
  public class ShareDataMsg : pb::IExtensible
  {
    /// <summary>
    /// share_get, game_get and total_get are three stored fields. total_get is not computed here,
    /// so a reader gets exactly what the sender wrote, even if it differs from share_get plus
    /// game_get.
    /// </summary>
    private uint _share_get;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"share_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint share_get
    {
      get { return _share_get; }
      set { _share_get = value; }
    }
    private uint _game_get;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint game_get
    {
      get { return _game_get; }
      set { _game_get = value; }
    }
    private uint _total_get;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_get
    {
      get { return _total_get; }
      set { _total_get = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneCheckFollowResultMsg")]
  public class OneCheckFollowResultMsg : pb::IExtensible
  {
    /// <summary>
    /// One row per checked player; already_followed is field 2 here but 11 in MainPageInfoMsg.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// A row whose already_followed is 0 encodes with uid alone: tag 8 and its varint.
    /// </summary>
    private uint _already_followed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"already_followed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint already_followed
    {
      get { return _already_followed; }
      set { _already_followed = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"CheckFollowResultMsg")]
  public class CheckFollowResultMsg : pb::IExtensible
  {
    /// <summary>
    /// The list has no key, so finding a player's row means scanning for its uid. Repeated uids
    /// stay as separate rows, in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneCheckFollowResultMsg> _results = new global::System.Collections.Generic.List<OneCheckFollowResultMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneCheckFollowResultMsg> results
    {
      get { return _results; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OnePurgatoryRankDataMsg")]
  public class OnePurgatoryRankDataMsg : pb::IExtensible
  {
    /// <summary>
    /// Row type shared by PurgatoryRankDataMsg and LevelRankDataMsg. It holds no position field, so
    /// any ordering lives only in the order of the enclosing datas list.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// A string at field 2 named acc, where most other classes here use account; an empty value is
    /// omitted.
    /// </summary>
    private string _acc = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string acc
    {
      get { return _acc; }
      set { _acc = value; }
    }
    /// <summary>
    /// score through level are uints at fields 3 to 7, each skipped at 0.
    /// </summary>
    private uint _score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private uint _sugar;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sugar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sugar
    {
      get { return _sugar; }
      set { _sugar = value; }
    }
    private uint _imageid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"imageid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint imageid
    {
      get { return _imageid; }
      set { _imageid = value; }
    }
    private uint _sex;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"PurgatoryRankDataMsg")]
  public class PurgatoryRankDataMsg : pb::IExtensible
  {
    /// <summary>
    /// Same number and type as PurgatoryRankType.type, written before the rows; 0 is omitted.
    /// </summary>
    private uint _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Rows at field 2, one length-delimited entry each. The getter-only list is never null, and
    /// decoding appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OnePurgatoryRankDataMsg> _datas = new global::System.Collections.Generic.List<OnePurgatoryRankDataMsg>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OnePurgatoryRankDataMsg> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SeasonRewardMsg")]
  public class SeasonRewardMsg : pb::IExtensible
  {
    /// <summary>
    /// Reuses OneRewardObj from the sign-in messages, one baseid and num pair per entry, at field
    /// 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneRewardObj> _rewards = new global::System.Collections.Generic.List<OneRewardObj>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneRewardObj> rewards
    {
      get { return _rewards; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"LevelRankDataMsg")]
  public class LevelRankDataMsg : pb::IExtensible
  {
    /// <summary>
    /// Same row type as PurgatoryRankDataMsg.datas, but at field 1 and with no type field, so the
    /// two classes are not byte-compatible. Bytes of a PurgatoryRankDataMsg with type 0, which is
    /// omitted, put their rows in field 2. This class does not map field 2, so the rows land in the
    /// extension object and datas stays empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OnePurgatoryRankDataMsg> _datas = new global::System.Collections.Generic.List<OnePurgatoryRankDataMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OnePurgatoryRankDataMsg> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"FollowUnfollowDataMsg")]
  public class FollowUnfollowDataMsg : pb::IExtensible
  {
    /// <summary>
    /// Pairs a player uid with a nested SocialOpResultMsg.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Null when field 2 is absent, so reading retcode needs a null check on result first.
    /// </summary>
    private SocialOpResultMsg _result = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SocialOpResultMsg result
    {
      get { return _result; }
      set { _result = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ShortLinkMsg")]
  public class ShortLinkMsg : pb::IExtensible
  {
    /// <summary>
    /// A single string at field 1; as with the other strings here, "" is omitted.
    /// </summary>
    private string _link = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string link
    {
      get { return _link; }
      set { _link = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SendChatMsg")]
  public class SendChatMsg : pb::IExtensible
  {
    /// <summary>
    /// uid 0 is omitted, so a message with uid 0 carries only msg.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// UTF-8 with a length prefix after tag byte 18, so a 5-character ASCII text costs 7 bytes. A
    /// non-ASCII character takes 2 to 4 bytes, so the prefix counts bytes, not characters.
    /// </summary>
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ChatUserInfoMsg")]
  public class ChatUserInfoMsg : pb::IExtensible
  {
    /// <summary>
    /// Embedded as ReqChatResponseMsg.data and PrivateChatMsg.sender. It has the uid, header_imgid,
    /// account and sex members seen in other classes, under its own numbers 1 to 4.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private uint _header_imgid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"header_imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint header_imgid
    {
      get { return _header_imgid; }
      set { _header_imgid = value; }
    }
    private string _account = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private uint _sex;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ReqChatResponseMsg")]
  public class ReqChatResponseMsg : pb::IExtensible
  {
    /// <summary>
    /// Null unless field 1 was decoded; readers check it before use.
    /// </summary>
    private ChatUserInfoMsg _data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatUserInfoMsg data
    {
      get { return _data; }
      set { _data = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"PrivateChatMsg")]
  public class PrivateChatMsg : pb::IExtensible
  {
    /// <summary>
    /// A nested message, null when field 1 is absent; rid, msg and ts sit beside it as fields 2 to
    /// 4.
    /// </summary>
    private ChatUserInfoMsg _sender = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatUserInfoMsg sender
    {
      get { return _sender; }
      set { _sender = value; }
    }
    /// <summary>
    /// rid is a uint at field 2, omitted at 0; a value of 300 takes two bytes after tag 16.
    /// </summary>
    private uint _rid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rid
    {
      get { return _rid; }
      set { _rid = value; }
    }
    /// <summary>
    /// Same string encoding as SendChatMsg.msg, but at field 3 here, with tag byte 26.
    /// </summary>
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    /// <summary>
    /// A 32-bit unsigned field 4, omitted at 0, whose largest value is 4,294,967,295.
    /// </summary>
    private uint _ts;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ts
    {
      get { return _ts; }
      set { _ts = value; }
    }
    /// <summary>
    /// Keeps field numbers other than 1 to 4 for re-encoding.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
