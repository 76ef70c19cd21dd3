/*
 * Pairs two nested messages, a MsAndId under tag 1 and a PlaneMsg under tag 2, each written as a
 * length-prefixed sub-message only when it is not null.
 */
using System;
using ProtoBuf;

namespace plane
{
  [Serializable, ProtoContract(Name=@"PlaneBcMsg")]
  public partial class PlaneBcMsg : IExtensible
  {
    public PlaneBcMsg() {}
    
    private MsAndId _ms_and_id = default(MsAndId);
    [ProtoMember(1, IsRequired = false, Name=@"ms_and_id", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsAndId ms_and_id
    {
      get { return _ms_and_id; }
      set { _ms_and_id = value; }
    }
    /// <summary>
    /// The property uses the @ escape because new is a C# keyword; the wire name stays new.
    /// </summary>
    private PlaneMsg _new = default(PlaneMsg);
    [ProtoMember(2, IsRequired = false, Name=@"new", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlaneMsg @new
    {
      get { return _new; }
      set { _new = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
