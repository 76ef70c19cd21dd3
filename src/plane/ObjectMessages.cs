/*
 * Defines protobuf-net contracts for the item bag and the shop. ObjectMsg describes one item, and
 * the add, batch add, remove, batch remove, update and use messages refer to items by the same
 * ulong uid, either embedding whole ObjectMsg values or sending bare uids. UpdateObjectMsg sends a
 * uid with new values for num, bind and upgrade, the three counters that ObjectMsg also carries.
 * Shop data is a shopid selector plus OneShopItem rows, each with three separate uint price
 * fields. Every scalar defaults to 0 or the empty string and is left off the wire at that value,
 * and every class keeps unmapped fields in its extension object.
 */
using pb = global::ProtoBuf;

namespace plane
{
	/// <summary>
	/// Bag and shop messages of the plane.Object and plane.ObjectPush services. An object is known by
	/// its uid (ulong); baseid names its table row.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ObjectMsg")]
  public class ObjectMsg : pb::IExtensible
  {
    /// <summary>
    /// TwosComplement on an unsigned type writes a plain varint with no zig-zag step. A uid up to
    /// 127 takes one byte after the tag, and 300 takes two, 0xAC 0x02.
    /// </summary>
    private ulong _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// A uint, narrower than the ulong uid; the two are separate keys, and a value of 0 is omitted.
    /// </summary>
    private uint _baseid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint baseid
    {
      get { return _baseid; }
      set { _baseid = value; }
    }
    /// <summary>
    /// Starts as "", which equals its DefaultValue, so an unnamed object writes no field 3 and
    /// decodes back to "" rather than null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// num, bind and upgrade all default to 0 and are skipped at 0, so a receiver cannot tell an
    /// explicit 0 from a field the sender left out.
    /// </summary>
    private uint _num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    private uint _bind;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bind
    {
      get { return _bind; }
      set { _bind = value; }
    }
    private uint _upgrade;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"upgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint upgrade
    {
      get { return _upgrade; }
      set { _upgrade = value; }
    }
    /// <summary>
    /// Collects any field numbers other than 1 to 6 that arrive for this message and keeps them for
    /// re-encoding.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchAddObjectsMsg")]
  public class BatchAddObjectsMsg : pb::IExtensible
  {
    /// <summary>
    /// Readonly and exposed by a getter only, so the list is never null and callers fill it with
    /// Add. protobuf-net adds decoded elements into this same list, so decoding into an instance
    /// that already holds items appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ObjectMsg> _addobjs = new global::System.Collections.Generic.List<ObjectMsg>();
    /// <summary>
    /// Not packed, so each ObjectMsg is written as its own length-delimited field 1 entry with tag
    /// byte 10. An empty list writes nothing and decodes as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"addobjs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ObjectMsg> addobjs
    {
      get { return _addobjs; }
    }
    /// <summary>
    /// Defaults to 0 and is skipped at 0, so only a nonzero value reaches the wire.
    /// </summary>
    private uint _is_request;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_request", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_request
    {
      get { return _is_request; }
      set { _is_request = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"AddOneObjectMsg")]
  public class AddOneObjectMsg : pb::IExtensible
  {
    /// <summary>
    /// Null until assigned. A message decoded without field 1 leaves addobj null, so readers check
    /// it before using its uid.
    /// </summary>
    private ObjectMsg _addobj = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addobj", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ObjectMsg addobj
    {
      get { return _addobj; }
      set { _addobj = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"RemoveOneObjectMsg")]
  public class RemoveOneObjectMsg : pb::IExtensible
  {
    /// <summary>
    /// Same ulong key as ObjectMsg.uid. Because 0 is the default and is omitted, a removal of uid 0
    /// encodes as an empty message.
    /// </summary>
    private ulong _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"BatchRemoveObjectsMsg")]
  public class BatchRemoveObjectsMsg : pb::IExtensible
  {
    /// <summary>
    /// Unpacked repeated ulong: each entry is written with its own tag byte 8, so uids 7 and 300
    /// cost 2 plus 3 bytes. Order is kept, and duplicates are not removed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _uids = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(1, Name=@"uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> uids
    {
      get { return _uids; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UpdateObjectMsg")]
  public class UpdateObjectMsg : pb::IExtensible
  {
    private ulong _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// newnum, newbind and newupgrade are each skipped at 0. An update that sets a count to 0
    /// therefore decodes the same as one that leaves it out, and readers see 0 either way.
    /// </summary>
    private uint _newnum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint newnum
    {
      get { return _newnum; }
      set { _newnum = value; }
    }
    private uint _newbind;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newbind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint newbind
    {
      get { return _newbind; }
      set { _newbind = value; }
    }
    private uint _newupgrade;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newupgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint newupgrade
    {
      get { return _newupgrade; }
      set { _newupgrade = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"UseObjectMsg")]
  public class UseObjectMsg : pb::IExtensible
  {
    /// <summary>
    /// Carries only the item key; uid 0 encodes to an empty message, as in RemoveOneObjectMsg.
    /// </summary>
    private ulong _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ShopIDMsg")]
  public class ShopIDMsg : pb::IExtensible
  {
    /// <summary>
    /// A single uint selector at field 1; shopid 0 is omitted and decodes as 0.
    /// </summary>
    private uint _shopid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"OneShopItem")]
  public class OneShopItem : pb::IExtensible
  {
    /// <summary>
    /// Position field of a shop row. Rows carry pos explicitly, so their order in any list need not
    /// match pos.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private uint _baseid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint baseid
    {
      get { return _baseid; }
      set { _baseid = value; }
    }
    /// <summary>
    /// money, ticket and plastic are independent prices at fields 3, 4 and 5, with tag bytes 24, 32
    /// and 40. A row priced only in money writes neither of the others, so pos 3, baseid 1001 and
    /// money 50 encode as tags 8, 16 and 24, each followed by its value.
    /// </summary>
    private uint _money;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint money
    {
      get { return _money; }
      set { _money = value; }
    }
    private uint _ticket;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ticket
    {
      get { return _ticket; }
      set { _ticket = value; }
    }
    private uint _plastic;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"plastic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plastic
    {
      get { return _plastic; }
      set { _plastic = value; }
    }
    /// <summary>
    /// Collects unmapped fields; as in every class here, a null store means none were seen.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
