/*
 * Declares the protobuf-net contracts for login traffic: a request with account and password, the
 * login and account-switch replies, a switch message, and three field-less messages. Each class
 * keeps its values in private fields behind plain properties. The ProtoMember tag and DataFormat
 * on each property decide the wire layout; the order of the properties does not. Every class also
 * implements IExtensible and keeps fields it does not declare in extensionObject, so they survive
 * a read followed by a rewrite.
 */
using pb = global::ProtoBuf;

namespace rpc
{
	/// <summary>
	/// Messages of the rpc.Login service. Tags follow the field order; a zero or empty value is not
	/// written and reads back as its default.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"EmptyMsg")]
  public class EmptyMsg : pb::IExtensible
  {
    /// <summary>
    /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true, which
    /// happens when a field number the class does not declare has to be stored.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so the extension store is reachable only
    /// through an IExtensible reference and is not a public member.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"LoginRequest")]
  public class LoginRequest : pb::IExtensible
  {
    /// <summary>
    /// Starts as an empty string rather than null, so an account that was never set reads back as
    /// "" both before and after a round trip.
    /// </summary>
    private string _account = "";
    /// <summary>
    /// Tag 1 with wire type 2 gives the key byte (1 &lt;&lt; 3) | 2 = 0x0A, followed by the UTF-8
    /// byte length and the bytes, so "ab" encodes as 0A 02 61 62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Has no fields, so an instance serializes to zero bytes unless extension data was captured.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"LoginRequest_Giant")]
  public class LoginRequest_Giant : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"LoginResponse")]
  public class LoginResponse : pb::IExtensible
  {
    private LoginResponse.LoginResult _result;
    /// <summary>
    /// TwosComplement writes the enum as a plain varint, so ERR_VERIFY_FAIL goes out as key 0x08
    /// followed by 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LoginResponse.LoginResult.NONE)]
    public LoginResponse.LoginResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _short_url = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"short_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string short_url
    {
      get { return _short_url; }
      set { _short_url = value; }
    }
    private uint _is_purgatory_unlock;
    /// <summary>
    /// Held as a uint rather than a bool and written as a varint on tag 3, so a value of 1 encodes
    /// as 18 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_purgatory_unlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_purgatory_unlock
    {
      get { return _is_purgatory_unlock; }
      set { _is_purgatory_unlock = value; }
    }
    private uint _finish_guide;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"finish_guide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint finish_guide
    {
      get { return _finish_guide; }
      set { _finish_guide = value; }
    }
    private string _account = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private uint _header_imgid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"header_imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint header_imgid
    {
      get { return _header_imgid; }
      set { _header_imgid = value; }
    }
    private string _header_imgurl = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"header_imgurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string header_imgurl
    {
      get { return _header_imgurl; }
      set { _header_imgurl = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _uid;
    /// <summary>
    /// uid sits on tag 9, so a uid of 300 encodes as key (9 &lt;&lt; 3) | 0 = 0x48 followed by the
    /// varint bytes AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Nested in LoginResponse, so callers write LoginResponse.LoginResult. ProtoEnum pins each
    /// name to its wire value, so renumbering a member changes how existing payloads decode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LoginResult")]
    public enum LoginResult
    {
      /// <summary>
      /// NONE is what _result holds before assignment and what a reply with no field 1 decodes to.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"ERR_MULTI_LOGIN", Value=1)]
      ERR_MULTI_LOGIN = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ERR_SERVER_FULL", Value=2)]
      ERR_SERVER_FULL = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"ERR_VERIFY_FAIL", Value=3)]
      ERR_VERIFY_FAIL = 3
    }
  }

	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SwitchAccMsg")]
  public class SwitchAccMsg : pb::IExtensible
  {
    /// <summary>
    /// entities_str and sign are plain strings; the contract applies no check to them beyond UTF-8
    /// encoding with a length prefix.
    /// </summary>
    private string _entities_str = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entities_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string entities_str
    {
      get { return _entities_str; }
      set { _entities_str = value; }
    }
    private string _sign = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	[global::ProtoBuf.ProtoContract(Name = @"SwitchAccResponse")]
  public class SwitchAccResponse : pb::IExtensible
  {
    /// <summary>
    /// result here is a bare uint rather than LoginResponse.LoginResult, so a switch reply's code
    /// is not limited to the enum's four names.
    /// </summary>
    private uint _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _short_url = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"short_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string short_url
    {
      get { return _short_url; }
      set { _short_url = value; }
    }
    /// <summary>
    /// account is tag 3 here but tag 5 in LoginResponse, and is_purgatory_unlock is tag 8 here but
    /// tag 3 there, so the two replies lay out the same data differently and neither decodes the
    /// other's bytes field for field.
    /// </summary>
    private string _account = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private uint _header_imgid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"header_imgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint header_imgid
    {
      get { return _header_imgid; }
      set { _header_imgid = value; }
    }
    private string _header_imgurl = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"header_imgurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string header_imgurl
    {
      get { return _header_imgurl; }
      set { _header_imgurl = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _uid;
    /// <summary>
    /// With tag 7, the same uid of 300 goes out as 38 AC 02 rather than LoginResponse's 48 AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private uint _is_purgatory_unlock;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_purgatory_unlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_purgatory_unlock
    {
      get { return _is_purgatory_unlock; }
      set { _is_purgatory_unlock = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Encodes to zero bytes just as EmptyMsg does, so only the C# type the receiver deserializes
	/// into separates the two.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"HeartBeatMsg")]
  public class HeartBeatMsg : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
