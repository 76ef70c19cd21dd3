/*
 * Defines _Excel_ in _scene_client_ as a protobuf-net message made of six repeated fields, tagged
 * 1 through 6 in this order: _plane_, _bullet_, _SnowBlocks_, _darkplane_, _boom_ and _metestone_
 * rows. Each list is created with the object and has no setter, so deserializing fills the
 * existing list, and callers add or remove rows rather than replace the list. The extension object
 * keeps any fields this contract does not declare.
 */
namespace _scene_client_
{
  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  [global::System.Serializable]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// This list is readonly and never null. An empty list writes nothing for tag 1, and reading a
    /// message without tag 1 leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_scene_client_._plane_> _planeData = new global::System.Collections.Generic.List<_scene_client_._plane_>();
    [ProtoBuf.ProtoMember(1, Name=@"planeData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_scene_client_._plane_> planeData
    {
      get { return _planeData; }
    }
  
    private readonly global::System.Collections.Generic.List<_scene_client_._bullet_> _bulletData = new global::System.Collections.Generic.List<_scene_client_._bullet_>();
    [ProtoBuf.ProtoMember(2, Name=@"bulletData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_scene_client_._bullet_> bulletData
    {
      get { return _bulletData; }
    }
  
    private readonly global::System.Collections.Generic.List<_scene_client_._SnowBlocks_> _SnowBlocksData = new global::System.Collections.Generic.List<_scene_client_._SnowBlocks_>();
    [ProtoBuf.ProtoMember(3, Name=@"SnowBlocksData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_scene_client_._SnowBlocks_> SnowBlocksData
    {
      get { return _SnowBlocksData; }
    }
  
    /// <summary>
    /// Each list is identified on the wire by its tag number, not by property order or name, so a
    /// changed tag here would no longer match data written with tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_scene_client_._darkplane_> _darkplaneData = new global::System.Collections.Generic.List<_scene_client_._darkplane_>();
    [ProtoBuf.ProtoMember(4, Name=@"darkplaneData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_scene_client_._darkplane_> darkplaneData
    {
      get { return _darkplaneData; }
    }
  
    private readonly global::System.Collections.Generic.List<_scene_client_._boom_> _boomData = new global::System.Collections.Generic.List<_scene_client_._boom_>();
    [ProtoBuf.ProtoMember(5, Name=@"boomData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_scene_client_._boom_> boomData
    {
      get { return _boomData; }
    }
  
    private readonly global::System.Collections.Generic.List<_scene_client_._metestone_> _metestoneData = new global::System.Collections.Generic.List<_scene_client_._metestone_>();
    [ProtoBuf.ProtoMember(6, Name=@"metestoneData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_scene_client_._metestone_> metestoneData
    {
      get { return _metestoneData; }
    }
  
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set, for example when it
    /// meets an unknown field while reading; Extensible.GetExtensionObject then creates it and
    /// stores it through the ref argument.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
