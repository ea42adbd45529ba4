/*
 * Applies a batch of attribute updates to one item in the hero's pool. Each entry carries a type
 * code and a value, and several codes are also pet attributes, so one value is written to both the
 * item setter and the matching pet setter. When the item's package type is 0, the bag is refreshed
 * after the batch.
 */
using CppMsg;
using CppInterface;
using Network.StructMsg;

namespace Network.StructMsg
{
    /// <summary>
    /// 只用于同步物品个数 精力 经验用
    /// </summary>
    public class MsgItemAttrib
    {
        /// enum
        public enum eAttributeType
        {
            /// <summary>
            /// Values 0 to 3 each have two names. The switch uses the item-side name, but each case
            /// also calls the pet setter. Codes 3 and 5 have no case, so those entries are skipped.
            /// </summary>
            _ITEMATTRIB_AMOUNT                                =   0,//物品个数  _STORAGE_PSEUDO_PSYCHIC eudemon fidelity 精灵精力
            _ITEMATTRIB_EUDEMON_FIDELITY                      =   0,
            _ITEMATTRIB_AMOUNT_LIMIT                          =   1,//拾取数量	eudemon level	精灵等级
            _ITEMATTRIB_EUDEMON_LEVEL                         =   1,
            _ITEMATTRIB_WARGHOSTEXP                           =   2,//幽灵之眼经验	eudemon life	精灵生命
            _ITEMATTRIB_EUDEMON_LIFE                          =   2,
            _ITEMATTRIB_GEMTYPE				                  =   3,//expball的type	eudemon exp		精灵经验
            _ITEMATTRIB_EUDEMON_EXP                           =   3,
            _ITEMATTRIB_FLAG                                  =   4,//表示占用的状态
            _ITEMATTRIB_DESTRUCTSOULWEAPONTITEM               =   5,//毁灭之魂武器合成的物品
            _ITEMATTRIB_NONE					              =   -1,
        };

        public enum eEUDATTRI_QUERY
        {
            /// <summary>
            /// Nothing in the code shown reads this value.
            /// </summary>
            EUDATTRI_QUERY_SELF = 1
        };

        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgItemAttrib>((int)CppMsgId._CppMsg_GameServer_ITEMATTRIB, HandleStructMsg);
        }

        /// <summary>
        /// This method has an empty body and sends nothing.
        /// </summary>
        public static void SendMsg()
        {

        }

        /// 从客户端消息队列取出消息后的操作
        static private void HandleStructMsg(CppMsgItemAttrib msg)
        {
            var gameManager = Singleton<GameManager>.Instance;
            // If the item is not in the pool, the whole message is ignored.
            Item item = gameManager.heroDataPool.GetItem(msg.idItem);
            if (item != null)
            {
                // The loop count comes from dwAttributeNum and not from the list length, so
                // setItemAttrib must hold at least that many entries.
                var nTypeNum = (int)msg.dwAttributeNum;
                for (int i = 0; i < nTypeNum; i++)
                {
                    switch ((eAttributeType)msg.setItemAttrib[i].ucAttributeType)
                    {
                        case eAttributeType._ITEMATTRIB_AMOUNT_LIMIT:
                            {
                                // Code 1 is written to both the amount limit and the monster
                                // level; for example, a value of 35 sets both to 35.
                                item.AmountLimit = msg.setItemAttrib[i].dwAttributeData;
                                item.SetMonsterLev(msg.setItemAttrib[i].dwAttributeData);
                            }
                            break;
                        case eAttributeType._ITEMATTRIB_AMOUNT:
                            {
                                // Code 0 is written to both the stack amount and the pet's
                                // fidelity.
                                item.Amount = msg.setItemAttrib[i].dwAttributeData;
                                item.SetMonsterFidelity(msg.setItemAttrib[i].dwAttributeData);
                            }
                            break;
                        case eAttributeType._ITEMATTRIB_WARGHOSTEXP:
                            {
                                item.SetWarGhostExp(msg.setItemAttrib[i].dwAttributeData);
                                // Code 2 is also the pet's life.
                                item.SetMonsterLife(msg.setItemAttrib[i].dwAttributeData);
                            }
                            break;
                        case eAttributeType._ITEMATTRIB_FLAG:
                            {
                                // Code 4 sets the ownership type from the raw value.
                                item.SetOwnMonopolyType(msg.setItemAttrib[i].dwAttributeData);
                            }
                            break;
                    }
                }

                // The refresh is sent once, after all entries have been applied, and only for
                // package type 0; items in other containers get no broadcast here.
                if (item.GetPackageType() == 0)
                {
                    MessageHelper.Broadcast(MessageName.BGPACKAGEEx, 0);
                }
            }

        }


    }
}
