/*
 * Builds and sends two name-based info queries, one for an item and one for a monster, on the
 * query-info message id. Both carry the same query type and the caller's numeric id in dwData.
 * They differ only in ucAction.
 */
using Network;
using CppMsg;

namespace Network.StructMsg
{
    public class MsgQueryInfo
    {
        private enum eAction
        {
            QUERYINFO_NONE = 0,
            QUERYINFO_EUDEMON_BY_NAME = 1,
            QUERYINFO_ITEM_BY_NAME = 2,
        }
        /// <summary>
        /// Both senders put this value in usQueryType, so ucAction alone tells the item query from
        /// the monster query.
        /// </summary>
        private const int MSGPACHAGE_PIGEON_MONSTER_INFO = 13;

        #region 数据发送
        public static void SendMsgQueryPigeonItemInfo(uint idItem, string pszName, string pszUserName)
        {
            CppMsg.CppMsgQueryInfo msg = new CppMsgQueryInfo();
            msg.ucAction = (uint)eAction.QUERYINFO_ITEM_BY_NAME;
            msg.usQueryType = MSGPACHAGE_PIGEON_MONSTER_INFO;
            // An empty or null user name is not added at all. In that case, the item name becomes
            // the first buffer entry. Buffer position alone therefore does not show which string
            // is which.
            if (!string.IsNullOrEmpty(pszUserName))
            {
                // Strings are converted to bytes with ConvertToGb before they go into szBuf.
                byte[] szUserName = StringEncodingConvert.ConvertToGb(pszUserName);
                msg.szBuf.Add(szUserName);
            }
            if (!string.IsNullOrEmpty(pszName))
            {
                byte[] szItemName = StringEncodingConvert.ConvertToGb(pszName);
                msg.szBuf.Add(szItemName);
            }
            // The numeric id travels in dwData, separate from the name buffers.
            msg.dwData = idItem;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_QUERY_INFO);
        }

        public static void SendMsgQueryPigeonMonsterInfo(uint idMonster, string pszName, string pszUserName)
        {
            CppMsg.CppMsgQueryInfo msg = new CppMsgQueryInfo();
            msg.ucAction = (uint)eAction.QUERYINFO_EUDEMON_BY_NAME;
            msg.usQueryType = MSGPACHAGE_PIGEON_MONSTER_INFO;
            // This follows the same order as the item query: user name first, then name, with each
            // skipped when empty.
            if (!string.IsNullOrEmpty(pszUserName))
            {
                byte[] szUserName = StringEncodingConvert.ConvertToGb(pszUserName);
                msg.szBuf.Add(szUserName);
            }
            if (!string.IsNullOrEmpty(pszName))
            {
                byte[] szItemName = StringEncodingConvert.ConvertToGb(pszName);
                msg.szBuf.Add(szItemName);
            }
            msg.dwData = idMonster;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_QUERY_INFO);
        }

        #endregion
    }
}
