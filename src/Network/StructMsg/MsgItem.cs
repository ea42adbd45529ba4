/*
 * Sends pet evolve, feed, exp-ball and combine requests as CppMsgItem on the ITEM channel, and
 * applies ITEM replies to items in the hero's data pool. The feed senders first check that the pet
 * exists locally, then pick a FEED_FOOD_MONSTER_TYPE flag and send through CreateForUseItem.
 * Callers do not all use the id and dwData slots the same way. Replies handle drop, amount sync,
 * evolve notices and feed-count updates, then broadcast refreshes to the merge dialog and the pet
 * package panel.
 */
using UnityEngine;
using CppInterface;
using CppMsg;

namespace Network.StructMsg
{
    public class MsgItem
    {
        /// <summary>
        /// These values are 0, 1 and 2. They travel in usFlag and decide which feed counter the
        /// action 55 reply updates.
        /// </summary>
        public enum FEED_FOOD_MONSTER_TYPE
        {
            FFMT_NORMAL_MONSTER,      // 普通妖兽喂食
            FFMT_GOD_MONSTER,         // 神兽喂食
            FFMT_DEMON_MONSTER        // 兽魂喂食
        }
        //---------------------------------------------------------------------
        /// enum
        public enum eAction
        {
            /// <summary>
            /// HandleStructMsg acts on 3, 25, 28, 33, 54, 55, 62 and 104; other actions, including
            /// 4, 8, 63 and 103, are ignored on receipt.
            /// </summary>
            ITEMACT_DROP                = 3, // 扔掉
             ITEMACT_USE                 = 4, // 使用
             ITEMACT_COMBINEITEM               = 8,   //合成
             ITEMACT_SYNCHRO_AMOUNT             =      25,    // 个数 金钱上线后 同步
             ITEMACT_EUDEMON_EVOLVE             =      28,    // 精灵进化
             ITEMACT_EUDEMON_EVOLVE2            =      33,    // 精灵进化

             
             ITEMACT_EUD_FEEDING_BY_EMONEY       =      101,    // 元宝喂食 
             ITEMACT_EUD_FEEDING_BY_GIFT_ITEM    =      103,   //	used_Itemtype物品喂食精灵（查询）					
             ITEMACT_FEEDING_BY_GIFT_ITEM_SUC    =      104,   //	使用类型为used_Itemtype的物品喂食精灵成功
             ITEMACT_FEEDING_EXPSPAR_SUC         =      55,  //	使用经验晶石喂食精灵至上限后触发升级，服务器返回此action
             ITEMACT_EXPBALL_USETIMES            =      62,   //	服务器向客户端广播，如果有某精灵经验球使用次数变化，那么服务器就会发送该action。
             ITEMACT_EXPBALL_USE_EVERYWHERE      =      63,	//	经验球使用地点未知（整个系统广播）					
             ITEMACT_EUD_FEEDING_EXPSPAR         =      54,	// 经验结晶喂食精灵（个数暂定100）					

             ITEMACT_CALL_EUDEMON                =          31,    // 召唤宠物
             ITEMACT_KILL_EUDEMON                =          32,    // 收回宠物
        };
        //---------------------------------------------------------------------

        public static void RegisterHandler()
        {
            // Decodes _CppMsg_GameServer_ITEM messages as CppMsgItem and routes them to
            // HandleStructMsg.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgItem>((int)CppMsgId._CppMsg_GameServer_ITEM, HandleStructMsg);
        }

        //丹药升级
        public static void EvoluveEudemon(uint idPetItem, uint nMode)
        {
            // No local check is made: the pet id goes in id and the mode in dwData. The result is
            // handled as action 28 or 33.
            CppMsgItem newItem = new CppMsgItem();
            newItem.id = idPetItem;
            newItem.dwData = nMode;
            newItem.usAction = (int)eAction.ITEMACT_EUDEMON_EVOLVE;
            MySingleton<CppMsgSender>.Instance.Send(newItem, CppMsgId._CppMsg_GameServer_ITEM);

        }

        //物品喂养
        public static void FeedEudByGift(uint idPetItem, uint idItem)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            Item item = gameManager.heroDataPool.GetItem(idItem);

            // If the gift item is not in the pool, a message is shown and nothing is sent.
            if (gameManager.heroDataPool.GetItem(idItem) == null)
            {
                ND.ADD_MSG("物品不存在");
                return;
            }

            // Gift items are sent as normal feed unless IsDemonItem marks the pet as demon. God
            // feed is never chosen here.
            uint uiFlag = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_NORMAL_MONSTER;
            if (item != null)
            {
                // A missing pet does not stop the request; the flag simply stays at normal.
                Item petItem = gameManager.heroDataPool.GetItem(idPetItem);
                if (petItem != null && petItem.IsDemonItem())
                {
                    uiFlag = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_DEMON_MONSTER;
                }

                // This call puts the count 1 in id, the gift item id in dwData and the pet id in
                // idTarget.
                CreateForUseItem(1, idItem, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_BY_GIFT_ITEM, idPetItem, uiFlag);
            }
        }

        //元宝喂养
        public static void FeedEudByEmoney(uint idPetItem, uint nType)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            // The pet must exist locally. nType goes in dwData, and the flag is demon when
            // IsDemonItem is true.
            Item item = gameManager.heroDataPool.GetItem(idPetItem);
            uint uiFlag = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_NORMAL_MONSTER;
            if (item != null)
            {
                if (item.IsDemonItem())
                {
                    uiFlag = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_DEMON_MONSTER;
                }

                CreateForUseItem(1, nType, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_BY_EMONEY, idPetItem, uiFlag);
            }
        }
        //EXP 喂养
        public static void FeedEudByExpBall(uint idPetItem, uint idItem)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            Item item = gameManager.heroDataPool.GetItem(idPetItem);
            uint uiFlag = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_NORMAL_MONSTER;
            if (item != null)
            {
                // Here the slots are reversed: the exp-ball item id goes in id and 1 in dwData.
                // The flag is always normal.
                CreateForUseItem(idItem, 1, (uint)MsgItem.eAction.ITEMACT_EXPBALL_USE_EVERYWHERE, idPetItem, uiFlag);
            }
        }

        //一键喂养
        public static void FeedEudByCrystal(uint idPetItem, uint idItem,bool bQuery=true)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            Item item = gameManager.heroDataPool.GetItem(idPetItem);
            uint uiFlag = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_NORMAL_MONSTER;
            if (item != null)
            {
                // bQuery sends dwData 0; otherwise dwData is 1. Either way the action is 54, and
                // the reply is handled in the EXPSPAR case.
                if(bQuery)
                {
                    CreateForUseItem(idItem, 0, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_EXPSPAR, idPetItem, uiFlag);
                }
                else
                    CreateForUseItem(idItem, 1, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_EXPSPAR, idPetItem, uiFlag);
            }
        }

        /// <summary>
        /// Fills the five request fields exactly as given. Callers decide what id and dwData mean,
        /// so either one may hold a count, an item id or a type.
        /// </summary>
        public static void CreateForUseItem(uint id, uint data, uint action, uint idTarget, uint usFlag)
        {
            CppMsgItem newItem = new CppMsgItem();
            newItem.id = id;//个数
            newItem.dwData = data;
            newItem.usAction = action;
            newItem.idTarget = idTarget;
            newItem.usFlag = usFlag;
            MySingleton<CppMsgSender>.Instance.Send(newItem, CppMsgId._CppMsg_GameServer_ITEM);
        }


        //经验球使用时间
        public static void ExpBallUseTime(uint idPetItem)
        {
            // Only idTarget and usAction are set. The reply carries the three feed counters, which
            // HandleStructMsg copies onto the pet.
            GameManager gameManager = Singleton<GameManager>.Instance;
            Item item = gameManager.heroDataPool.GetItem(idPetItem);

            if (item != null)
            {
                CppMsgItem newItem = new CppMsgItem();
                newItem.idTarget = idPetItem;
                newItem.usAction = (int)eAction.ITEMACT_EXPBALL_USETIMES;
                MySingleton<CppMsgSender>.Instance.Send(newItem, CppMsgId._CppMsg_GameServer_ITEM);
            }
        }

        /** 合并物品
        @param idItemSource	: 被合并物品的ID
        @param idItemTarge	: 合并目标物品的ID
        */
        public static void CombinItem(uint idItemSource, uint idItemTarge)
        {
            //发送消息
            CppMsgItem newItem = new CppMsgItem();
            // The source item id goes in id and the target item id in dwData; no local check or
            // state change is made.
            newItem.id = idItemSource;	    //被吞噬物品ID
            newItem.dwData = idItemTarge;		//吞噬物品ID
            newItem.usAction = (int)MsgItem.eAction.ITEMACT_COMBINEITEM;
            MySingleton<CppMsgSender>.Instance.Send(newItem, CppMsgId._CppMsg_GameServer_ITEM);


        }

        //从客户端消息队列取出消息后的操作
        static private void HandleStructMsg(CppMsgItem msg)
        {
            // Every case looks up its item by id or idTarget and does nothing if the item is not
            // in the hero's pool.
            GameManager gameManager = Singleton<GameManager>.Instance;
            Item item = null;
            switch ((eAction)msg.usAction)
            {
                case eAction.ITEMACT_DROP:
                    // A dropped item is removed by msg.id, then the bag is refreshed with
                    // BGPACKAGEEx.
                    item = gameManager.heroDataPool.GetItem(msg.id);
                    if (item != null)
                    {
                        Debug.Log(item.m_ItemInfo.szName);
                        gameManager.heroDataPool.DelItemById(msg.id);
                        MessageHelper.Broadcast(MessageName.BGPACKAGEEx, 0);
                    }
                    break;
                case eAction.ITEMACT_SYNCHRO_AMOUNT:
                    item = gameManager.heroDataPool.GetItem(msg.id);
                    if (item != null)
                    {
                        // The local amount is replaced by dwData, not added to.
                        item.Amount = msg.dwData;

                        MessageHelper.Broadcast(MessageName.BGPACKAGEEx, 0);
                    }
                    break;
                case eAction.ITEMACT_EUDEMON_EVOLVE:
                case eAction.ITEMACT_EUDEMON_EVOLVE2:
                    // Both evolve actions share one path: show a notice with the pet's name, then
                    // reset the merge dialog and refresh the pet package.
                    item = gameManager.heroDataPool.GetItem(msg.id);
                    if (item != null)
                    {
                        ND.ADD_MSG(30088, item.MonsterName);

                        MonsterMergeDlg.NoticeInfo sInfo2 = new MonsterMergeDlg.NoticeInfo();
                        sInfo2.nType = MonsterMergeDlg.FlushType.FLush_Init;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, sInfo2);

                        GameMonsterPackageMain.NoticeInfo sInfo = new GameMonsterPackageMain.NoticeInfo();
                        sInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, sInfo);

                    }
                    break;
                case eAction.ITEMACT_EUD_FEEDING_EXPSPAR://经验球
                    {
                        // These counts are stored on petMgr instead of on an item, and the merge
                        // dialog reads them after the broadcast.
                        gameManager.petMgr.m_idFeedingTimes = msg.u4UsedTimes;           //已经喂养的次数
                        gameManager.petMgr.m_usUpLevNum = msg.u8UpLevNum;             //连续升级次数

                        MonsterMergeDlg.NoticeInfo sInfo1 = new MonsterMergeDlg.NoticeInfo();
                        sInfo1.nType = MonsterMergeDlg.FlushType.FLush_FeedingExpSpar;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, sInfo1);

                        GameMonsterPackageMain.NoticeInfo sInfo = new GameMonsterPackageMain.NoticeInfo();
                        sInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, sInfo);
                        //喂养之后再去相关界面去取
                    }
                    break;
                
                case eAction.ITEMACT_FEEDING_EXPSPAR_SUC://使用经验晶石喂食精灵至上限后触发升级，服务器返回此action
                    item = gameManager.heroDataPool.GetItem(msg.id);
                    if (item != null)
                    {
                        // usFlag picks the counter that receives u4UsedTimes; for example, usFlag
                        // 2 updates DemonMonsterFeedTimes. Any other value updates no counter, but
                        // the notice and refreshes still run.
                        if (msg.usFlag == (uint)FEED_FOOD_MONSTER_TYPE.FFMT_NORMAL_MONSTER)
                        {
                            item.MonsterFeedTimes = msg.u4UsedTimes;
                        }

                        else if (msg.usFlag == (uint)FEED_FOOD_MONSTER_TYPE.FFMT_DEMON_MONSTER)
                        {
                            item.DemonMonsterFeedTimes = msg.u4UsedTimes;

                        }
                        else if (msg.usFlag == (uint)FEED_FOOD_MONSTER_TYPE.FFMT_GOD_MONSTER)
                        {
                            item.GodMonsterFeedTimes = msg.u4UsedTimes;
                        }

                        ND.ADD_MSG(30086, item.MonsterName);

                        MonsterMergeDlg.NoticeInfo sInfo1 = new MonsterMergeDlg.NoticeInfo();
                        sInfo1.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, sInfo1);

                        GameMonsterPackageMain.NoticeInfo sInfo = new GameMonsterPackageMain.NoticeInfo();
                        sInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, sInfo);
                    }

                    break;
                case eAction.ITEMACT_FEEDING_BY_GIFT_ITEM_SUC:
                    {
                        item = gameManager.heroDataPool.GetItem(msg.idTarget);
                        if (item != null)
                        {
                            // In this reply id holds a command, not an item id. Commands 1 and 2
                            // set the normal feed count from u4UsedTimes, while 3 sets the demon
                            // count from u20ExpPrecent. Any other command sets neither. The notice
                            // then depends on whether u8UpLevNum is above 0.
                            uint ui_command = msg.id;
                            if (ui_command == 1 || ui_command == 2)
                            {
                                item.MonsterFeedTimes = msg.u4UsedTimes;
                            }
                            else if (ui_command == 3)
                            {
                                item.DemonMonsterFeedTimes = msg.u20ExpPrecent;
                            }

                            if (msg.u8UpLevNum > 0)
                            {//升级
                                ND.ADD_MSG(30087, item.MonsterName);
                            }
                            else
                            {
                                ND.ADD_MSG(30086, item.MonsterName);//喂养成功
                            }

                            MonsterMergeDlg.NoticeInfo sInfo1 = new MonsterMergeDlg.NoticeInfo();
                            sInfo1.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                            MessageHelper.Broadcast(MessageName.MonsterMergeEx, sInfo1);

                            GameMonsterPackageMain.NoticeInfo sInfo = new GameMonsterPackageMain.NoticeInfo();
                            sInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                            MessageHelper.Broadcast(MessageName.MonsterPackage, sInfo);
                        }
                    }
                    break;
                case eAction.ITEMACT_EXPBALL_USETIMES:
                    item = gameManager.heroDataPool.GetItem(msg.idTarget);
                    if (item != null)
                    {
                        item.MonsterFeedTimes = msg.u4UsedTimes;
                        // The three counters come from three different fields. This case sends no
                        // broadcast, so open panels are not told to redraw.
                        item.GodMonsterFeedTimes = msg.u8UpLevNum;
                        item.DemonMonsterFeedTimes = msg.u20ExpPrecent;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
