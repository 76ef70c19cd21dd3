/*
 * Defines six protobuf-net contracts that share one shape: a uint ID under tag 1 and a Path string
 * under tag 2. _plane_ and _darkplane_ also carry a Shadow string under tag 3. The classes share
 * no base type and do not reference each other, so code handling them together has to name each
 * one. Unknown tags are kept per instance in the extension object and survive a round trip.
 */
namespace _scene_client_
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_plane_")]
    public partial class _plane_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates the instance through this parameterless constructor. ID starts at 0
        /// and both strings start empty, matching the declared defaults, so absent fields leave
        /// these values.
        /// </summary>
        public _plane_() {}
private uint _ID;
		/// <summary>
		/// TwosComplement on a uint gives an unsigned varint: ID 5 takes one byte, 200 takes two,
		/// and the largest uint takes five. An ID of 0 equals the default and is not written, so a
		/// zero ID cannot be told apart from a missing one.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
private string _Path = string.Empty;
		/// <summary>
		/// Strings go out as length-prefixed UTF-8. An empty Path is skipped as the default and
		/// reads back as string.Empty, while a null assigned through the setter is kept as null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
private string _Shadow = string.Empty;
		/// <summary>
		/// Shadow is independent of Path, so either one may be empty while the other is set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Shadow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Shadow
		{
			get { return _Shadow; }
			set { _Shadow = value; }
		}
/// <summary>
/// Per-instance store for unknown tags, created only when first needed.
/// </summary>
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_bullet_")]
    public partial class _bullet_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _bullet_ has only ID and Path. A stream that also carries tag 3 for it keeps that value
        /// in the extension object rather than in any member.
        /// </summary>
        public _bullet_() {}
private uint _ID;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
private string _Path = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_SnowBlocks_")]
    public partial class _SnowBlocks_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _SnowBlocks_ has the same two-field layout as _bullet_, so bytes written from one parse
        /// as the other. The contract name is not written to the wire, so nothing in the data tells
        /// them apart.
        /// </summary>
        public _SnowBlocks_() {}
private uint _ID;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
private string _Path = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_darkplane_")]
    public partial class _darkplane_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _darkplane_ mirrors _plane_ field for field, including Shadow at tag 3, so the same tag
        /// numbers have to stay aligned in both if either changes.
        /// </summary>
        public _darkplane_() {}
private uint _ID;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
private string _Path = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
private string _Shadow = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Shadow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Shadow
		{
			get { return _Shadow; }
			set { _Shadow = value; }
		}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_boom_")]
    public partial class _boom_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _boom_ uses the plain ID and Path layout with no third field.
        /// </summary>
        public _boom_() {}
private uint _ID;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
private string _Path = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_metestone_")]
    public partial class _metestone_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _metestone_ also uses the ID and Path layout. Its empty Path default means a stream
        /// without tag 2 leaves string.Empty here.
        /// </summary>
        public _metestone_() {}
private uint _ID;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
private string _Path = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
