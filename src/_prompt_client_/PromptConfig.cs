/*
 * Defines protobuf-net contracts for a list of text entries: _Excel_ holds a repeated field of
 * _prompt_ messages, and each message carries one string under tag 1.
 */
namespace _prompt_client_
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_prompt_")]
    public partial class _prompt_ : global::ProtoBuf.IExtensible
    {
        public _prompt_() {}
/// <summary>
/// The field is initialised to empty and declared with DefaultValue "", so an empty content is not
/// written and an absent one reads back as empty rather than null.
/// </summary>
private string _content = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_Excel_")]
    public partial class _Excel_ : global::ProtoBuf.IExtensible
    {
        public _Excel_() {}
        
        /// <summary>
        /// The list is readonly and exposed through a get-only property, so protobuf-net adds
        /// decoded items to this existing list. Deserializing into an instance that is already
        /// filled appends to the entries present, and each element goes out as its own tag-1 entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<_prompt_client_._prompt_> _promptData = new global::System.Collections.Generic.List<_prompt_client_._prompt_>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"promptData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<_prompt_client_._prompt_> promptData
        {
            get { return _promptData; }
        }
        
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
}
