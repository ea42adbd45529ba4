/*
 * CommonConfigArray carries CommonConfig entries as repeated field 1 of a single message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"CommonConfigArray")]
    public class CommonConfigArray : IExtensible
    {
        private readonly List<CommonConfig> _items = new List<CommonConfig>();
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<CommonConfig> items
        {
            // The list is read-only, so deserializing into an existing instance adds to whatever
            // entries are already present.
            get { return _items; }
        }

        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
