/*
 * Maps string ids to rank definitions loaded from a protobuf array and returns each rank's text.
 */
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;

namespace GameContent.Config
{
    /// <summary>
    /// 军团等级配置文件
    /// </summary>
    public class SynRankDefConfig : BaseConfig
    {
        public Dictionary<uint, SynRankDef> ranksInfo = new Dictionary<uint, SynRankDef>();

        /// <summary>
        /// 根据id取得内容
        /// </summary>
        public string GetStrById(uint id)
        {
            SynRankDef item;
            ranksInfo.TryGetValue(id, out item);
            if (item != null)
            {
                return item.Content;
            }
            // A missing id yields "undef id" joined to the number, so id 4 gives "undef id4".
            return "undef id" + id;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public override System.Type type
        {
            get
            {
                return typeof(SynRankDefArray);
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public override string name
        {
            get
            {
                return "SynRankDef";
            }
        }

        /// <summary>
        /// 载入数据
        /// </summary>
        public override void Load(IExtensible data)
        {
            // Clearing first makes each Load a full replacement of the earlier entries.
            ranksInfo.Clear();
            // data must be the SynRankDefArray reported by type.
            SynRankDefArray ranksObjs = data as SynRankDefArray;
            foreach (SynRankDef t in ranksObjs.items)
            {
                // With a duplicate stringID, the first item in the array wins and later ones are
                // dropped.
                if (!ranksInfo.ContainsKey(t.stringID))
                {
                    ranksInfo.Add(t.stringID, t);
                }
            }
        }
    }
}
