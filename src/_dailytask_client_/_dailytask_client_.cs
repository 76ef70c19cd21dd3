/*
 * Defines a protobuf-net row type with one task id, and an _Excel_ wrapper whose tag 1 is a
 * repeated list of those rows.
 */
namespace _dailytask_client_
{
  [ProtoBuf.ProtoContract(Name=@"_task_")]
  public class _task_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// The field starts at 0, matching its DefaultValue, so a message without tag 1 leaves taskid
    /// at 0 and a taskid of 0 is not serialized.
    /// </summary>
    private uint _taskid = default(uint);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint taskid
    {
      get { return _taskid; }
      set { _taskid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoBuf.ProtoContract(Name=@"_Excel_")]
  public class _Excel_ : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Being readonly with no setter, the list is appended to on deserialization, and merging into
    /// an existing instance adds to the items it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<_dailytask_client_._task_> _taskData = new global::System.Collections.Generic.List<_dailytask_client_._task_>();
    [ProtoBuf.ProtoMember(1, Name=@"taskData", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<_dailytask_client_._task_> taskData
    {
      get { return _taskData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
