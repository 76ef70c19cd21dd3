/*
 * Defines protobuf-net message contracts that hold unsigned counters, ids, strings, enum values
 * and lists of nested messages. Each class only stores data: scalar fields sit behind get/set
 * properties, and repeated fields are read-only lists created with the object. Several contracts
 * nest others. AllShopItemMsg lists OneShopItem, BatchSkinMsg and OnlineSendSkinMsg list
 * OneSkinMsg, BatchBulletMsg and OnlineSendSkinMsg list OneBulletMsg, and UseGiftbagSuccessMsg
 * lists OneGiftbagObjInfo. Every ProtoMember number is a wire tag that must match the peer's
 * schema. Every class implements IExtensible, so fields it does not declare are kept and written
 * back out on re-serialization.
 */
using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// Pairs a shop id with a list of nested OneShopItem messages. On the wire, each list entry is
	/// a separate length-delimited submessage under tag 2, in list order.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AllShopItemMsg")]
  public class AllShopItemMsg : pb::IExtensible
  {
    private uint _reqshopid;
    /// <summary>
    /// Created once and never replaced, because the property has no setter. protobuf-net fills it
    /// through Add while decoding, so merging a second payload into the same object appends items
    /// instead of replacing them.
    /// </summary>
    private readonly System.Collections.Generic.List<OneShopItem> _allitems = new System.Collections.Generic.List<OneShopItem>();
    /// <summary>
    /// Tag 1 is an unsigned varint. The DefaultValue is 0, so protobuf-net leaves the field out
    /// when reqshopid is 0, and a reader that finds no tag 1 keeps 0. An explicit 0 and an absent
    /// value therefore look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reqshopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reqshopid
    {
      get { return _reqshopid; }
      set { _reqshopid = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"allitems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneShopItem> allitems
    {
      get { return _allitems; }
    }
    /// <summary>
    /// Starts null. GetExtensionObject creates it only when called with createIfMissing true, which
    /// protobuf-net does when it meets a tag this class does not declare. That lets unknown fields
    /// survive a decode and re-encode. The same pattern appears in every class below.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Two unsigned values on tags 1 and 2. Both default to 0 and are left off the wire at 0, so a
	/// BuyMsg with shopid 0 and pos 0 and no extension data serializes to zero bytes.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BuyMsg")]
  public class BuyMsg : pb::IExtensible
  {
    private uint _shopid;
    private uint _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    /// <summary>
    /// Worked encoding: pos = 300 is written as key byte 0x10 (tag 2, varint) followed by 0xAC
    /// 0x02, three bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Carries three independent unsigned values on tags 1 to 3. Each is a uint, so none can go
	/// negative or exceed uint.MaxValue. Any field left at 0 is omitted, and the reader restores it
	/// as 0.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AllMoneyMsg")]
  public class AllMoneyMsg : pb::IExtensible
  {
    private uint _money;
    private uint _ticket;
    private uint _plastic;
    /// <summary>
    /// Varint size grows with the value. money = 1 costs two bytes (0x08 0x01), 127 still fits in
    /// one value byte, and 128 needs two value bytes (0x80 0x01).
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint money
    {
      get { return _money; }
      set { _money = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ticket
    {
      get { return _ticket; }
      set { _ticket = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"plastic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plastic
    {
      get { return _plastic; }
      set { _plastic = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Selects one of three kinds through the nested MoneyType enum and carries an unsigned number
	/// alongside it. MoneyType values 0 to 2 are the enum's wire numbers.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SetOneMoneyMsg")]
  public class SetOneMoneyMsg : pb::IExtensible
  {
    /// <summary>
    /// Starts at MONEY because that is the enum's zero value, which matches the declared
    /// DefaultValue.
    /// </summary>
    private SetOneMoneyMsg.MoneyType _type;
    private uint _newnum;
    /// <summary>
    /// Encoded as the ProtoEnum number. Since MONEY is both the DefaultValue and 0, a MONEY message
    /// omits tag 1 entirely and the reader falls back to MONEY.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SetOneMoneyMsg.MoneyType.MONEY)]
    public SetOneMoneyMsg.MoneyType type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"newnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint newnum
    {
      get { return _newnum; }
      set { _newnum = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// The Value on each ProtoEnum is what travels on the wire. Renumbering a member changes what
    /// an existing peer decodes, even if the C# names stay the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MoneyType")]
    public enum MoneyType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MONEY", Value=0)]
      MONEY = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TICKET", Value=1)]
      TICKET = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLASTIC", Value=2)]
      PLASTIC = 2
    }
    
  }
	
	/// <summary>
	/// Holds one string on tag 1, written as length-prefixed UTF-8. The _content field starts as an
	/// empty string, so a fresh message never returns null, and an empty string equals the
	/// DefaultValue and is not written.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"MessageBoxMsg")]
  public class MessageBoxMsg : pb::IExtensible
  {
    private string _content = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Combines an unsigned number on tag 1 with a string on tag 2. Either one is omitted at its
	/// default (0 or an empty string), and the reader then restores that default.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"GradientMsg")]
  public class GradientMsg : pb::IExtensible
  {
    private uint _secs;
    private string _msg = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"secs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint secs
    {
      get { return _secs; }
      set { _secs = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	
	/// <summary>
	/// Holds a single uint on tag 1. index 0 encodes as an empty message, so a receiver cannot tell
	/// an explicit 0 from a missing value.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneSkinIndexMsg")]
  public class OneSkinIndexMsg : pb::IExtensible
  {
    private uint _index;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchSkinIndexMsg")]
  public class BatchSkinIndexMsg : pb::IExtensible
  {
    /// <summary>
    /// The list keeps its insertion order on the wire. An empty list writes nothing, which decodes
    /// back to an empty list.
    /// </summary>
    private readonly System.Collections.Generic.List<uint> _allindexs = new System.Collections.Generic.List<uint>();
    /// <summary>
    /// Not marked IsPacked, so protobuf-net writes each uint with its own tag 1 key. For example,
    /// the list {1, 2} becomes 0x08 0x01 0x08 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"allindexs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> allindexs
    {
      get { return _allindexs; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Element type shared by BatchSkinMsg.skins and OnlineSendSkinMsg.allskins, so any change to
	/// its tags affects both containers.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneSkinMsg")]
  public class OneSkinMsg : pb::IExtensible
  {
    private uint _index;
    private uint _disappear_ts;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// A plain uint varint on tag 2, so any value up to uint.MaxValue fits in at most five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"disappear_ts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint disappear_ts
    {
      get { return _disappear_ts; }
      set { _disappear_ts = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchSkinMsg")]
  public class BatchSkinMsg : pb::IExtensible
  {
    /// <summary>
    /// Each OneSkinMsg is written as its own length-delimited submessage under tag 1, one per
    /// element and in list order. Because the field is readonly, callers add skins to it rather
    /// than assigning a new list.
    /// </summary>
    private readonly System.Collections.Generic.List<OneSkinMsg> _skins = new System.Collections.Generic.List<OneSkinMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"skins", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneSkinMsg> skins
    {
      get { return _skins; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Two raw uints on tags 1 and 2. use_result is not backed by an enum, so any value from 0 to
	/// uint.MaxValue decodes without a check here, and interpreting it is left to the reader.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UseSkinResultMsg")]
  public class UseSkinResultMsg : pb::IExtensible
  {
    private uint _use_result;
    private uint _new_skinindex;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"use_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint use_result
    {
      get { return _use_result; }
      set { _use_result = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"new_skinindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint new_skinindex
    {
      get { return _new_skinindex; }
      set { _new_skinindex = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Same wire shape as OneSkinMsg (two uints on tags 1 and 2), so bytes written for one decode
	/// as the other; only the property names differ.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneBulletMsg")]
  public class OneBulletMsg : pb::IExtensible
  {
    private uint _baseid;
    private uint _disappear_ts;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"baseid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint baseid
    {
      get { return _baseid; }
      set { _baseid = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"disappear_ts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint disappear_ts
    {
      get { return _disappear_ts; }
      set { _disappear_ts = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchBulletMsg")]
  public class BatchBulletMsg : pb::IExtensible
  {
    /// <summary>
    /// Each OneBulletMsg is a separate tag 1 submessage. As with the other read-only lists, merging
    /// into an existing instance appends to it.
    /// </summary>
    private readonly System.Collections.Generic.List<OneBulletMsg> _bullets = new System.Collections.Generic.List<OneBulletMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"bullets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneBulletMsg> bullets
    {
      get { return _bullets; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Groups a current uint and a list for each of three kinds: tags 1 and 2 for skins, 3 and 4
	/// for bullets, and 5 and 6 for effects. A reader accepts the tags in any order, and entries
	/// for one list still accumulate in that list even when other tags come between them.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OnlineSendSkinMsg")]
  public class OnlineSendSkinMsg : pb::IExtensible
  {
    private uint _cur_skinindex;
    private uint _cur_bulletid;
    private uint _cur_effectid;
    /// <summary>
    /// The three lists are created with the object and exposed without setters. They are filled
    /// only through Add, whether by callers or by protobuf-net during decoding.
    /// </summary>
    private readonly System.Collections.Generic.List<OneSkinMsg> _allskins = new System.Collections.Generic.List<OneSkinMsg>();
    private readonly System.Collections.Generic.List<OneBulletMsg> _bullets = new System.Collections.Generic.List<OneBulletMsg>();
    private readonly System.Collections.Generic.List<uint> _effectids = new System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"cur_skinindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_skinindex
    {
      get { return _cur_skinindex; }
      set { _cur_skinindex = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"allskins", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneSkinMsg> allskins
    {
      get { return _allskins; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"cur_bulletid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_bulletid
    {
      get { return _cur_bulletid; }
      set { _cur_bulletid = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"bullets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneBulletMsg> bullets
    {
      get { return _bullets; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"cur_effectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_effectid
    {
      get { return _cur_effectid; }
      set { _cur_effectid = value; }
    }
    /// <summary>
    /// Like BatchSkinIndexMsg.allindexs, this list is unpacked. Each effect id gets its own tag 6
    /// key, so the list {3, 4} becomes 0x30 0x03 0x30 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"effectids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> effectids
    {
      get { return _effectids; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UseGiftbagMsg")]
  public class UseGiftbagMsg : pb::IExtensible
  {
    /// <summary>
    /// Declared as ulong, unlike the uint uid in JoinRoomMsg. As a varint it can take up to ten
    /// bytes.
    /// </summary>
    private ulong _uid;
    private uint _num;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	/// An id and num pair on tags 1 and 2, used as the element type of UseGiftbagSuccessMsg.datas.
	/// Pairs left at 0 and 0 serialize as empty submessages but still count as list entries.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneGiftbagObjInfo")]
  public class OneGiftbagObjInfo : pb::IExtensible
  {
    private uint _id;
    private uint _num;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	[global::ProtoBuf.ProtoContract(Name = @"UseGiftbagSuccessMsg")]
  public class UseGiftbagSuccessMsg : pb::IExtensible
  {
    /// <summary>
    /// Each OneGiftbagObjInfo becomes one tag 1 submessage, and the list order on the wire matches
    /// insertion order.
    /// </summary>
    private readonly System.Collections.Generic.List<OneGiftbagObjInfo> _datas = new System.Collections.Generic.List<OneGiftbagObjInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneGiftbagObjInfo> datas
    {
      get { return _datas; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Wire-identical to MessageBoxMsg: one string on tag 1 with an empty default, so bytes of
	/// either class decode as the other.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"LogMsg")]
  public class LogMsg : pb::IExtensible
  {
    private string _msg = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	[global::ProtoBuf.ProtoContract(Name = @"MaiDianMsg")]
  public class MaiDianMsg : pb::IExtensible
  {
    private uint _id;
    /// <summary>
    /// The only member uses tag 2, not 1, so a peer must send id under tag 2. Anything that arrives
    /// on tag 1 is routed to the extension object instead of this property.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	
	/// <summary>
	/// Two uints on tags 1 and 2. The layout matches UseEffectOKMsg exactly, so the receiving side
	/// can tell the two apart only by the surrounding context in which it decodes them, not by
	/// these bytes.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UseEffectMsg")]
  public class UseEffectMsg : pb::IExtensible
  {
    private uint _id;
    private uint _op;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint op
    {
      get { return _op; }
      set { _op = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Same layout as UseEffectMsg: id on tag 1 and op on tag 2, both omitted at 0.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UseEffectOKMsg")]
  public class UseEffectOKMsg : pb::IExtensible
  {
    private uint _id;
    private uint _op;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint op
    {
      get { return _op; }
      set { _op = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// Carries a single string on tag 1. Nothing in this class parses, trims or limits cmd, so any
	/// text the caller sets is sent as length-prefixed UTF-8.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"GMCmd")]
  public class GMCmd : pb::IExtensible
  {
    private string _cmd = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"EnterRoomMsg")]
  public class EnterRoomMsg : pb::IExtensible
  {
    /// <summary>
    /// The fields are declared mode first, but the attributes put nickname on tag 1 and mode on tag
    /// 2. Only the tag numbers decide the wire layout, not declaration order.
    /// </summary>
    private uint _mode;
    private string _nickname = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	/// <summary>
	/// uid is a uint on tag 1 and nickname a string on tag 2. In EnterRoomMsg, tag 1 is the string,
	/// so the two classes cannot be decoded as each other.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"JoinRoomMsg")]
  public class JoinRoomMsg : pb::IExtensible
  {
    private uint _uid;
    private string _nickname = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	/// Two uints on tags 1 and 2, both omitted at 0. It shares the wire shape of BuyMsg, OneSkinMsg
	/// and the effect messages.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"MsAndId")]
  public class MsAndId : pb::IExtensible
  {
    private uint _ms;
    private uint _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ms
    {
      get { return _ms; }
      set { _ms = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	[global::ProtoBuf.ProtoContract(Name = @"OnePlayerMoveInfoMsg")]
  public class OnePlayerMoveInfoMsg : pb::IExtensible
  {
    private uint _angle;
    private uint _xy;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint angle
    {
      get { return _angle; }
      set { _angle = value; }
    }
    /// <summary>
    /// xy sits on tag 3, and tag 2 is not declared in this class, so a value sent on tag 2 lands in
    /// the extension object rather than a property. Both members are unsigned, so negative numbers
    /// cannot be carried directly.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"xy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	
}
