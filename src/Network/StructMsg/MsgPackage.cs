/*
 * Sends storage-package requests to the game server and applies the server's package messages to
 * the hero's storage item container. The three senders fill a CppMsgPackage with the same fixed id
 * and the storage type, and differ only in the action and item id. RegisterHandler must run before
 * any reply arrives. HandleStructMsg then switches on ucAction. A list query resets and refills
 * storage, and a page query adds only items it does not yet know. Check-in adds one item,
 * check-out deletes one by id, and the second list query appends without a reset. Each path that
 * finishes broadcasts BGPACKAGEEx: it passes 1 after whole-list updates and 0 after single-item
 * changes.
 */
using System;
using CppMsg;
using MyGUI.CommonDlg;

namespace Network.StructMsg
{
    public class MsgPackage
    {
        /// <summary>
        /// These values are cast to byte for ucType, so each must fit in 0–255. The largest value,
        /// 133, does.
        /// </summary>
        private enum MSGPACKAGE_TYPE
        {
            MSGPACKAGE_TYPE_NONE = 0,
            MSGPACKAGE_TYPE_STORAGE = 10,	// 仓库包裹
            MSGPACKAGE_TYPE_TRUNK = 20,	// 行李厢
            MSGPACKAGE_TYPE_CHEST = 30,	// 宝箱
            MSGPACKAGE_TYPE_AUCTION_STORAGE = 60, //拍卖仓库
            MSGPACKAGE_TYPE_MIRAGE = 133,//幻化
        }
        /// <summary>
        /// Requests and replies share this numbering. Senders cast a value into ucAction, and
        /// HandleStructMsg compares the incoming ucAction against the same values.
        /// </summary>
        private enum actionType
        {
            MSGPACKAGE_QUERYLIST = 0,     // 包裹查询
            MSGPACKAGE_CHECKIN = 1,     // 存入包裹
            MSGPACKAGE_CHECKOUT = 2,     // 取出包裹
            MSGPACKAGE_QUERYLIST2 = 3,     // 包裹查询
            MSGPACKAGE_QUERY_PAGE = 14,     // 通知包裹打开格子数
        };

        // 注册消息处理句柄
        public static void RegisterHandler()
        {
            // delegate方式进行消息处理能力的添加.
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                RegisterDelegate<CppMsg.CppMsgPackage>((int)CppInterface.CppMsgId._CppMsg_GameServer_PACKAGE, HandleStructMsg);
            
        }
        
        // 查询玩家包裹物品
        public static void QueryStoragePackage()
        {
            CppMsg.CppMsgPackage msg = new CppMsg.CppMsgPackage();

            // Every request built in this class carries this same fixed id.
            msg.id = 1980;
            msg.ucAction = (byte)MsgPackage.actionType.MSGPACKAGE_QUERYLIST;
            msg.ucType = (byte)MsgPackage.MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE;
            
            // A list query names no item, so the item id is zero.
            msg.idItem = 0;
            
            // If a reply carries the QUERYLIST action, the QUERYLIST case below resets the storage
            // container and rebuilds it.
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_PACKAGE);
        }
        
        // 存入物品
        public static void CheckInItem(uint idItem)
        {
            CppMsg.CppMsgPackage msg = new CppMsg.CppMsgPackage();

            msg.id = 1980;
            msg.ucAction = (byte)MsgPackage.actionType.MSGPACKAGE_CHECKIN;
            // The type is fixed to storage, so callers can move items only in and out of storage
            // through this method.
            msg.ucType = (byte)MsgPackage.MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE;		// only support storage now
            
            // The caller's id is sent unchecked. A zero id goes out as it is.
            msg.idItem = idItem;
            
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_PACKAGE);
        }

        // 取出物品
        public static void CheckoutItem(uint idItem)
        {
            CppMsg.CppMsgPackage msg = new CppMsg.CppMsgPackage();

            msg.id = 1980;
            msg.ucAction = (byte)MsgPackage.actionType.MSGPACKAGE_CHECKOUT;
            msg.ucType = (byte)MsgPackage.MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE;		// only support storage now
            // The id is sent as given. On a CHECKOUT reply, the handler deletes by msg.idItem, not
            // by an entry in setItemInfo.
            msg.idItem = idItem;
            
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_PACKAGE);
        }

        /// <summary>
        /// Reads entries setItemInfo[0] through setItemInfo[usItemAmount - 1], so the list must
        /// hold at least usItemAmount entries. An action value not matched by a case changes
        /// nothing and broadcasts nothing.
        /// </summary>
        private static void HandleStructMsg(CppMsg.CppMsgPackage msg)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            switch (msg.ucAction)
            {
                case (byte)Network.StructMsg.MsgPackage.actionType.MSGPACKAGE_QUERY_PAGE:
			    {
				    // A page notice is applied only for the storage type. For any other type, this
				    // case changes nothing and skips the broadcast.
				    if (msg.ucType == (byte)MsgPackage.MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE )
				    {
                        // The open slot count comes from dwData and is set before any item is
                        // added.
                        gameManager.heroDataPool.SetOpenPackageSize(msg.dwData, ItemContainer.Type.PACKAGE_STORAGE);
                        for (int i = 0; i < msg.usItemAmount; i++)
                        {
                            // The lookup runs against the whole hero data pool. An id already
                            // known there is left untouched. Only unknown ids are built and added,
                            // so a page notice merges into storage instead of replacing it.
                            Item item = gameManager.heroDataPool.GetItem(msg.setItemInfo[i].idItem);

                            if (item == null)
                            {
                                item = new Item();
                                // A failed Create returns from the whole handler. Items added
                                // before it stay, later entries are skipped, and no broadcast is
                                // sent.
                                if (!item.Create(msg.setItemInfo[i].idItem, msg.setItemInfo[i].idItemType))
                                {
                                    return;
                                }
                                item.SetOwnMonopolyType(msg.setItemInfo[i].ucFlag);
                                item.Amount = msg.setItemInfo[i].usAmount;
                                item.AmountLimit = msg.setItemInfo[i].usAmountLimit;
                                item.SetStatus(msg.setItemInfo[i].ucStatus);
                                item.SetGem1(msg.setItemInfo[i].ucGem1);
                                item.SetGem2(msg.setItemInfo[i].ucGem2);
                                item.SetGem3Info(msg.setItemInfo[i].ucGem3, msg.setItemInfo[i].dwProgress);
                                item.SetExtraAdditionInfo(msg.setItemInfo[i].nExtraAddi);
                                item.SetMagic1(msg.setItemInfo[i].ucMagic1);
                                item.SetMagic2(msg.setItemInfo[i].ucMagic2);
                                item.SetMagic3(msg.setItemInfo[i].ucMagic3);
                                item.SetGemAtkType(msg.setItemInfo[i].dwGemAtkType);
                                item.SetWarGhostExp(msg.setItemInfo[i].dwWarGhostExp);

                                //如果最大时长小于该物品的时长，替换之
                                if (item.m_uMaxDeadLineTime < msg.setItemInfo[i].unActiveTime * 60)
                                {
                                    item.m_uMaxDeadLineTime = (int)(msg.setItemInfo[i].unActiveTime * 60);
                                }
                                // InitDeadLineInfo gets the unscaled unActiveTime, after the
                                // maximum may have been raised.
                                item.InitDeadLineInfo((int)msg.setItemInfo[i].unActiveTime);

                                // One field, nData, serves two uses. For trump items it becomes
                                // the addition's current experience, and for every other item it
                                // becomes monster growth.
                                if (item.IsTrump())
                                {
                                    item.SetTrumpAdditionCurExp(msg.setItemInfo[i].nData);
                                }
                                else
                                {
                                    item.SetMonsterGrow(msg.setItemInfo[i].nData);
                                }
                                
                                item.SetEquipmentLockedStatus(msg.setItemInfo[i].dwLocked);
                                item.SetItemEudmonAttack1(msg.setItemInfo[i].ucEudemonAttack1);
                                item.SetItemEudmonAttack2(msg.setItemInfo[i].ucEudemonAttack2);
                                item.SetItemEudmonAttack3(msg.setItemInfo[i].ucEudemonAttack3);
                                item.SetItemEudmonAttack4(msg.setItemInfo[i].ucEudemonAttack4);
                                item.SetItemSpecialEffect(msg.setItemInfo[i].ucSpecialEffect);

                                // Only newly created items reach this point, so the container
                                // receives no duplicates of ids the pool already held.
                                ItemContainer container = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
                                container.AddItem(item);
                            }
                        }

                        // 广播包裹信息
                        MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 1);
				    }
			    }
			    // The break comes after the storage check, so a non-storage page notice leaves
			    // this case silently.
			    break;
                case (byte)Network.StructMsg.MsgPackage.actionType.MSGPACKAGE_QUERYLIST:
                    {
                        // Reset empties storage before the items are refilled, so the reply's list
                        // fully replaces what the client held.
                        ItemContainer c = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
                        c.Reset();

                        // The open slot count is applied after the reset and before any item is
                        // added.
                        gameManager.heroDataPool.SetOpenPackageSize(msg.dwData, ItemContainer.Type.PACKAGE_STORAGE);
                        
                        for (int i = 0; i < msg.usItemAmount; i++)
                        {
                            // Every entry becomes a fresh Item. Unlike the page case, nothing is
                            // looked up, because the container was just reset.
                            Item item = new Item();
                            // If Create fails here, the container is left partly filled (reset,
                            // plus the items before the failure), and no broadcast is sent.
                            if (!item.Create(msg.setItemInfo[i].idItem, msg.setItemInfo[i].idItemType))
                            {
                                return;
                            }
                            item.SetOwnMonopolyType(msg.setItemInfo[i].ucFlag);
                            item.Amount = msg.setItemInfo[i].usAmount;
                            item.AmountLimit = msg.setItemInfo[i].usAmountLimit;
                            item.SetStatus(msg.setItemInfo[i].ucStatus);
                            item.SetGem1(msg.setItemInfo[i].ucGem1);
                            item.SetGem2(msg.setItemInfo[i].ucGem2);
                            item.SetGem3Info(msg.setItemInfo[i].ucGem3, msg.setItemInfo[i].dwProgress);
                            item.SetExtraAdditionInfo(msg.setItemInfo[i].nExtraAddi);
                            item.SetMagic1(msg.setItemInfo[i].ucMagic1);
                            item.SetMagic2(msg.setItemInfo[i].ucMagic2);
                            item.SetMagic3(msg.setItemInfo[i].ucMagic3);
                            item.SetGemAtkType(msg.setItemInfo[i].dwGemAtkType);
                            item.SetWarGhostExp(msg.setItemInfo[i].dwWarGhostExp);

                            //如果最大时长小于该物品的时长，替换之
                            if (item.m_uMaxDeadLineTime < msg.setItemInfo[i].unActiveTime * 60)
                            {
                                item.m_uMaxDeadLineTime = (int)(msg.setItemInfo[i].unActiveTime * 60);
                            }
                            item.InitDeadLineInfo((int)msg.setItemInfo[i].unActiveTime);

                            if (item.IsTrump())
                            {
                                item.SetTrumpAdditionCurExp(msg.setItemInfo[i].nData);
                            }
                            else
                            {
                                item.SetMonsterGrow(msg.setItemInfo[i].nData);
                            }

                            item.SetEquipmentLockedStatus(msg.setItemInfo[i].dwLocked);
                            item.SetItemEudmonAttack1(msg.setItemInfo[i].ucEudemonAttack1);
                            item.SetItemEudmonAttack2(msg.setItemInfo[i].ucEudemonAttack2);
                            item.SetItemEudmonAttack3(msg.setItemInfo[i].ucEudemonAttack3);
                            item.SetItemEudmonAttack4(msg.setItemInfo[i].ucEudemonAttack4);
                            item.SetItemSpecialEffect(msg.setItemInfo[i].ucSpecialEffect);

                            string forgeName = "";
                            if (item.GetPackageType() == ItemContainer.Type.PACKAGE_STORAGE && forgeName != "")
                            {
                                if (forgeName != "")
                                {
                                    item.m_strForgeName = forgeName;
                                }

                                if (item.IsExpBall() || item.IsExpCrystal())
                                    item.Data = msg.setItemInfo[i].nData;
                                else
                                    item.Data = msg.setItemInfo[i].nData;
                            }
                            // Data is set from nData for every item before it is added, in
                            // addition to the trump or growth use above.
                            item.Data = msg.setItemInfo[i].nData;
                            c.AddItem(item);
                        }

                        //广播包裹信息
                        MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 1);
                    }
                    break;
                // A check-in reply reads only setItemInfo[0], even when usItemAmount is greater
                // than 1.
                case (byte)Network.StructMsg.MsgPackage.actionType.MSGPACKAGE_CHECKIN:
                    {//add新增1单个数据返回

                        // An item is added only for the storage type. For other types, the notice
                        // and broadcast below still run.
                        if (msg.ucType == (int)MsgPackage.MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE)
                        {
                            // A reply with zero items adds nothing, but still shows the notice and
                            // broadcasts.
                            if (msg.usItemAmount > 0)
                            {
                                ItemContainer c = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
                                Item item = new Item();
                                // A failed Create returns before the notice and the broadcast.
                                if (!item.Create(msg.setItemInfo[0].idItem, msg.setItemInfo[0].idItemType))
                                {
                                    return;
                                }
                                item.SetOwnMonopolyType(msg.setItemInfo[0].ucFlag);
                                item.Amount = msg.setItemInfo[0].usAmount;
                                item.AmountLimit = msg.setItemInfo[0].usAmountLimit;
                                item.SetStatus(msg.setItemInfo[0].ucStatus);
                                item.SetGem1(msg.setItemInfo[0].ucGem1);
                                item.SetGem2(msg.setItemInfo[0].ucGem2);
                                item.SetGem3Info(msg.setItemInfo[0].ucGem3, msg.setItemInfo[0].dwProgress);
                                item.SetExtraAdditionInfo(msg.setItemInfo[0].nExtraAddi);
                                item.SetMagic1(msg.setItemInfo[0].ucMagic1);
                                item.SetMagic2(msg.setItemInfo[0].ucMagic2);
                                item.SetMagic3(msg.setItemInfo[0].ucMagic3);
                                item.SetGemAtkType(msg.setItemInfo[0].dwGemAtkType);
                                item.SetWarGhostExp(msg.setItemInfo[0].dwWarGhostExp);

                                //如果最大时长小于该物品的时长，替换之
                                if (item.m_uMaxDeadLineTime < msg.setItemInfo[0].unActiveTime * 60)
                                {
                                    // This uses the same scaling by 60 as in the list cases,
                                    // applied to the single entry.
                                    item.m_uMaxDeadLineTime = (int)(msg.setItemInfo[0].unActiveTime * 60);
                                }
                                item.InitDeadLineInfo((int)msg.setItemInfo[0].unActiveTime);

                                if (item.IsTrump())
                                {
                                    item.SetTrumpAdditionCurExp(msg.setItemInfo[0].nData);
                                }
                                else
                                {
                                    item.SetMonsterGrow(msg.setItemInfo[0].nData);
                                }

                                item.SetEquipmentLockedStatus(msg.setItemInfo[0].dwLocked);
                                item.SetItemEudmonAttack1(msg.setItemInfo[0].ucEudemonAttack1);
                                item.SetItemEudmonAttack2(msg.setItemInfo[0].ucEudemonAttack2);
                                item.SetItemEudmonAttack3(msg.setItemInfo[0].ucEudemonAttack3);
                                item.SetItemEudmonAttack4(msg.setItemInfo[0].ucEudemonAttack4);
                                item.SetItemSpecialEffect(msg.setItemInfo[0].ucSpecialEffect);

                                string forgeName = "";
                                if (item.GetPackageType() == ItemContainer.Type.PACKAGE_STORAGE && forgeName != "")
                                {
                                    if (forgeName != "")
                                    {
                                        item.m_strForgeName = forgeName;
                                    }

                                    if (item.IsExpBall() || item.IsExpCrystal())
                                        item.Data = msg.setItemInfo[0].nData;
                                    else
                                        item.Data = msg.setItemInfo[0].nData;
                                }

                                c.AddItem(item);
                            }
                        }

                        //广播包裹信息
                        ND.ADD_MSG(30158u);

                        // Single-item changes broadcast 0, while whole-list updates broadcast 1.
                        MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 0);
                    }
                    break;
                case (byte)Network.StructMsg.MsgPackage.actionType.MSGPACKAGE_CHECKOUT:
                    {
                        ItemContainer c = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
                        // A check-out removes by the message's idItem, without checking ucType or
                        // setItemInfo.
                        c.DelItemById(msg.idItem);
                        ND.ADD_MSG(30159u);
                        MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 0);
                    }
                    break;
                // This list query neither resets the container nor sets the open size. Its entries
                // are appended to whatever storage already holds.
                case (byte)Network.StructMsg.MsgPackage.actionType.MSGPACKAGE_QUERYLIST2:             //将靠包裹消息改为包裹格子消息
                    { 
                        ItemContainer c = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);

					    // 添加包裹物品
					    for( int i=0; i<msg.usItemAmount; i++ )
					    {
						    // Each entry is created fresh. If Create fails, the handler returns,
						    // keeping the items added so far and skipping the broadcast.
						    Item item = new Item();
						    if( !item.Create(msg.setItemInfo[i].idItem, msg.setItemInfo[i].idItemType) )
						    {
							    return;
						    }
						    item.SetOwnMonopolyType( msg.setItemInfo[i].ucFlag );
					        item.Amount = msg.setItemInfo[i].usAmount;
                            item.AmountLimit = msg.setItemInfo[i].usAmountLimit;
						    item.SetStatus( msg.setItemInfo[i].ucStatus );
						    item.SetGem1( msg.setItemInfo[i].ucGem1 );
						    item.SetGem2( msg.setItemInfo[i].ucGem2 );
						    item.SetGem3Info( msg.setItemInfo[i].ucGem3, msg.setItemInfo[i].dwProgress);
						    item.SetExtraAdditionInfo( msg.setItemInfo[i].nExtraAddi );
						    item.SetMagic1( msg.setItemInfo[i].ucMagic1 );
						    item.SetMagic2( msg.setItemInfo[i].ucMagic2 );
						    item.SetMagic3( msg.setItemInfo[i].ucMagic3 );
						    item.SetGemAtkType(msg.setItemInfo[i].dwGemAtkType);
						    item.SetWarGhostExp( msg.setItemInfo[i].dwWarGhostExp );

                            //如果最大时长小于该物品的时长，替换之
                            if (item.m_uMaxDeadLineTime < msg.setItemInfo[i].unActiveTime * 60)
                            {
                                item.m_uMaxDeadLineTime = (int)(msg.setItemInfo[i].unActiveTime * 60);
                            }
                            // As in the other cases, the scaled value feeds the maximum and the
                            // raw value feeds InitDeadLineInfo.
                            item.InitDeadLineInfo((int)msg.setItemInfo[i].unActiveTime);

						    if (item.IsTrump())
						    {
							    item.SetTrumpAdditionCurExp(msg.setItemInfo[i].nData);
						    }
						    else
						    {
							    item.SetMonsterGrow(msg.setItemInfo[i].nData);
						    }

						    item.SetEquipmentLockedStatus(msg.setItemInfo[i].dwLocked);
                            item.SetItemEudmonAttack1(msg.setItemInfo[i].ucEudemonAttack1);
                            item.SetItemEudmonAttack2(msg.setItemInfo[i].ucEudemonAttack2);
                            item.SetItemEudmonAttack3(msg.setItemInfo[i].ucEudemonAttack3);
                            item.SetItemEudmonAttack4(msg.setItemInfo[i].ucEudemonAttack4);
                            item.SetItemSpecialEffect(msg.setItemInfo[i].ucSpecialEffect);

                            string forgeName = "";
                            if (item.GetPackageType() == ItemContainer.Type.PACKAGE_STORAGE && forgeName != "")
                            {
							    if (forgeName != "" )
							    {
							        item.m_strForgeName = forgeName;
							    }

                                if (item.IsExpBall() || item.IsExpCrystal())
                                    item.Data = msg.setItemInfo[i].nData;
							    else
							        item.Data = msg.setItemInfo[i].nData;
			                }
                            c.AddItem(item);
					    }

					    // 广播包裹信息
					    MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 1);
				    }
                    break;
            }
        }
    }
}
