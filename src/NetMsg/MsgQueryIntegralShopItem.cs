/*
 * Defines a paged query through protobuf-net. The request names a page index and a page size, each
 * item records an id, type, cost and remaining count, and the reply carries a page index, a list
 * of items and a total page count. Every scalar field is required and written even at zero, while
 * the item list is a repeated field that may be empty. No code here checks the page index against
 * the total page count, or the list length against the requested page size.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryIntegralShopItemC2S")]
  public class MsgQueryIntegralShopItemC2S : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Both values are signed varints, so a negative pageIndex or countPerPage is legal on the wire
    /// and costs ten bytes each.
    /// </summary>
    private int _pageIndex;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pageIndex
    {
      get { return _pageIndex; }
      set { _pageIndex = value; }
    }
    private int _countPerPage;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"countPerPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int countPerPage
    {
      get { return _countPerPage; }
      set { _countPerPage = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntegralShopItem")]
  public class IntegralShopItem : global::ProtoBuf.IExtensible
  {
    
    private long _idItem;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long idItem
    {
      get { return _idItem; }
      set { _idItem = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The integral cost is an int here, while the integral amounts in MsgTotalIntegral are long.
    /// </summary>
    private int _integral;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int integral
    {
      get { return _integral; }
      set { _integral = value; }
    }
    private int _remainCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"remainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainCount
    {
      get { return _remainCount; }
      set { _remainCount = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryIntegralShopItemS2C")]
  public class MsgQueryIntegralShopItemS2C : global::ProtoBuf.IExtensible
  {
    
    private int _pageIndex;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pageIndex
    {
      get { return _pageIndex; }
      set { _pageIndex = value; }
    }
    /// <summary>
    /// The list is created once and never replaced. A reply with no items leaves it empty rather
    /// than null, and merging a payload into an existing instance adds to the items already
    /// present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NetMsg.IntegralShopItem> _items = new global::System.Collections.Generic.List<NetMsg.IntegralShopItem>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NetMsg.IntegralShopItem> items
    {
      get { return _items; }
    }
  
    /// <summary>
    /// totalPage is field 3 even though it is declared after the list; protobuf-net writes fields
    /// in field-number order, not in member order.
    /// </summary>
    private int _totalPage;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"totalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalPage
    {
      get { return _totalPage; }
      set { _totalPage = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
