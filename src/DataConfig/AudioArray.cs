/*
 * AudioArray wraps a list of Audio as repeated field 1, with each entry a nested, length-delimited
 * message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"AudioArray")]
    public class AudioArray : IExtensible
    {
        private readonly List<Audio> _items = new List<Audio>();
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<Audio> items
        {
            // The list has no setter, so deserializing appends entries to this existing list, and
            // an empty list writes nothing.
            get { return _items; }
        }

        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
