/*
 * Defines a protobuf-net contract that pairs a uint key with a string, and a wrapper whose single
 * repeated field holds a list of such pairs. Both classes keep an extension object, so fields with
 * unknown numbers read from a payload are stored and written back rather than dropped.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace DataConfig
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynRankDef")]
  public class SynRankDef : global::ProtoBuf.IExtensible
  {
    
    private uint _stringID;
    /// <summary>
    /// Field numbers 1 and 2, not the property names, identify these values on the wire, so
    /// renumbering a field breaks reading of existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stringID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint stringID
    {
      get { return _stringID; }
      set { _stringID = value; }
    }
    private string _Content;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content
    {
      get { return _Content; }
      set { _Content = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynRankDefArray")]
  public class SynRankDefArray : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and created here, so items is never null and deserialization appends
    /// into it. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DataConfig.SynRankDef> _items = new global::System.Collections.Generic.List<DataConfig.SynRankDef>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DataConfig.SynRankDef> items
    {
      get { return _items; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
