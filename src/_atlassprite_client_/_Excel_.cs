/*
 * Defines a protobuf-net message holding one repeated field of _atlassprite_ records under tag 1,
 * with unknown fields kept through IExtensible.
 */
namespace _atlassprite_client_
{
  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net fills it by adding items during
    /// deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_atlassprite_client_._atlassprite_> _atlasspriteData = new global::System.Collections.Generic.List<_atlassprite_client_._atlassprite_>();
    [ProtoBuf.ProtoMember(1, Name=@"atlasspriteData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_atlassprite_client_._atlassprite_> atlasspriteData
    {
      get { return _atlasspriteData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
