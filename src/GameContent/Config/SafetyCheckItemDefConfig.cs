/*
 * Keeps safety check item definitions from a protobuf array, keyed by string id, and returns their
 * text or URL.
 */
using DataConfig;
using ProtoBuf;
using System.Collections.Generic;

namespace GameContent.Config
{
    public class SafetyCheckItemDefConfig : BaseConfig
    {
        public Dictionary<uint, SafetyCheckItemDef> defInfo = new Dictionary<uint, SafetyCheckItemDef>();

        public string GetStrById(uint id)
        {
            SafetyCheckItemDef item;
            defInfo.TryGetValue(id, out item);
            if (item != null)
            {
                return item.Content;
            }
            return "undef id" + id;
        }

        /// <summary>
        /// A missing id returns the same "undef id" text plus the number as GetStrById, not null or
        /// an empty URL.
        /// </summary>
        public string GetUrlById(uint id)
        {
            SafetyCheckItemDef item;
            defInfo.TryGetValue(id, out item);
            if (item != null)
            {
                return item.Url;
            }
            return "undef id" + id;
        }

        public override System.Type type
        {
            get
            {
                return typeof(SafetyCheckItemDefArray);
            }
        }

        public override string name
        {
            get
            {
                return "SafetyCheckItemDef";
            }
        }

        /// <summary>
        /// Clearing first makes each Load a full replacement; data must be the array type that type
        /// reports.
        /// </summary>
        public override void Load(IExtensible data)
        {
            defInfo.Clear();
            SafetyCheckItemDefArray checkItemObjs = data as SafetyCheckItemDefArray;
            foreach (SafetyCheckItemDef t in checkItemObjs.items)
            {
                // With a duplicate stringID, the first item in the array wins.
                if (!defInfo.ContainsKey(t.stringID))
                {
                    defInfo.Add(t.stringID, t);
                }
            }
        }
    }
}
