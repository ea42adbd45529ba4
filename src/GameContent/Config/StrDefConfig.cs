/*
 * Holds the string table loaded from a StrDefArray and answers text lookups by numeric id. Load
 * rebuilds the dictionary from scratch on each call, and GetStrById only reads it, so a lookup
 * before the first Load finds nothing.
 */
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;

namespace GameContent.Config
{
    /// <summary>
    /// 字符串配置文件
    /// </summary>
    public class StrDefConfig : BaseConfig
    {
        private Dictionary<uint, StrDef> strsInfo = new Dictionary<uint, StrDef>();

        /// <summary>
        /// 根据id取得内容
        /// </summary>
        public string GetStrById(uint id)
        {
            // A missing id returns "undef id" followed by the number, so id 42 gives "undef id42"
            // and the gap is visible on screen rather than null. An entry whose Content is null
            // still returns null.
            StrDef item;
            strsInfo.TryGetValue(id, out item);
            if (item != null)
            {
                return item.Content;
            }
            return "undef id" + id;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public override System.Type type
        {
            get
            {
                return typeof(StrDefArray);
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public override string name
        {
            get
            {
                return "StrDef";
            }
        }

        /// <summary>
        /// 载入数据
        /// </summary>
        public override void Load(IExtensible data)
        {
            // Cleared first so entries from an earlier load cannot survive a reload.
            strsInfo.Clear();
            StrDefArray strObjs = data as StrDefArray;
            foreach (StrDef t in strObjs.items)
            {
                // When the array repeats an id, the first entry is kept and later ones are
                // ignored.
                if (!strsInfo.ContainsKey(t.stringID))
                {
                    strsInfo.Add(t.stringID, t);
                }
            }
        }
    }
}
