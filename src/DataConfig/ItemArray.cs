/*
 * ItemArray holds a list of Item messages as repeated field 1, so a whole set of entries
 * deserializes in one call.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"ItemArray")]
    public class ItemArray : IExtensible
    {
        /// <summary>
        /// The deserializer fills this getter-only list in place.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<Item> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
