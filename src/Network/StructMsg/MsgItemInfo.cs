/*
 * Turns the game server's item-info messages into client item objects: RegisterHandler binds
 * HandleStructMsg to the item-info message id, and HandleStructMsg branches on the message's
 * action byte. An add action builds a fresh Item, fills it from the message and swaps it into the
 * bag or pet container chosen by the position byte. An update action rewrites an item the hero
 * data pool already holds. A pigeon action builds an item the same way but stores it with
 * SetPigeonItem instead of in a container. The add and update paths end by broadcasting UI refresh
 * messages so open package screens redraw from the changed state.
 */
using System;
using GameLogic;
using GameLogic.LogicObj;
using CppMsg;
using UnityEngine;
using CppInterface;

namespace Network.StructMsg
{
    public class MsgItemInfo
    {
        /// <summary>
        /// 添加物品的方式.
        /// </summary>
        private enum eAdditemType
        {
            /// <summary>
            /// These values arrive in the message's operation-type byte; the handler compares only
            /// against ADDITEM_STORAGE_CHECKOUT and ADDITEM_LOTTERY, and a lottery add leaves the
            /// new item out of its container.
            /// </summary>
            ADDITEM_NORMAL = 0,
            ADDITEM_PICK = 1,
            ADDITEM_LOTTERY = 2,
            ADDITEM_STORAGE_CHECKOUT = 3,
            ADDITEM_DIRECT_LOTTERY = 4,
        }

        /// <summary>
        /// 道具信息消息操作.
        /// </summary>
        public enum eItemInfoAction
        {
            /// <summary>
            /// Values of the message's action byte; HandleStructMsg acts on ITEMINFO_ADDITEM,
            /// ITEMINFO_UPDATE and ITEMINFO_PIGEON and silently ignores every other value.
            /// </summary>
            ITEMINFO_NONE = 0,
            ITEMINFO_ADDITEM = 1,
            ITEMINFO_TRADE = 2,
            ITEMINFO_UPDATE = 3,
            ITEMINFO_OTHERPLAYER_EQUIPMENT = 4,
            ITEMINFO_AUCTION = 5,
            ITEMINFO_UPGRADE_QUALITY = 6,
            ITEMINFO_QUERY_OTHERPETITEM = 7,
            ITEMINFO_QUERY_MAIN = 8,
            ITEMINFO_QUERY_IDCARD = 9,
            ITEMINFO_QUERY_NULOCK_ITEM = 10,
            ITEMINFO_LOTTERY_ITEMINFO = 11,
            ITEMINFO_OTHERPLAYER_LOOK = 12,
            ITEMINFO_PIGEON = 13,
        }

        /// <summary>
        /// After this runs, the receiver decodes each message with the item-info id as
        /// CppMsgItemInfo and passes it to HandleStructMsg.
        /// </summary>
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgItemInfo>((int)CppMsgId._CppMsg_GameServer_ITEMINFO, HandleStructMsg);
        }

        /// <summary>
        /// 发送取得道具信息的消息包.
        /// </summary>
        /// <param name="usType">消息类型.</param>
        /// <param name="userName">玩家名字.</param>
        public static void SendMsg(eItemInfoAction usType, string userName)
        {
        }

        /// <summary>
        /// 接受服务端发送过来的消息.
        /// </summary>
        /// <param name="msg">道具信息.</param>
        private static void HandleStructMsg(CppMsgItemInfo msg)
        {
            GameManager gameManager = GameManager.Instance;
            // 添加物品.
            if (msg.ucAction == (byte)eItemInfoAction.ITEMINFO_ADDITEM)
            {
                // A brand-new Item is created for every add, so nothing from an earlier object
                // with the same id carries over; if Create rejects the id and type pair, the whole
                // message is dropped and no container or UI is touched.
                Item itemAdd = new Item();
                if (itemAdd.Create(msg.id, msg.dwType) == false)
                {
                    return;
                }

                // The first string buffer, when present, is decoded to Unicode and has two roles:
                // a pet's display name for pet-package items, or a forge name for bag items. A
                // missing or empty buffer leaves both untouched.
                string monsterName = "";
                if (msg.szBufs.Count > 0)
                {
                    monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }

                // Pet-package items take only name and status here, and only when a name came with
                // the message; the full attribute set below is skipped for them.
                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                {
                    itemAdd.MonsterName = monsterName;
                    itemAdd.SetStatus(msg.ucStatus);
                }

                // Applied for every package type, before the pet and non-pet split.
                itemAdd.SetOwnMonopolyType(msg.ucFlag);

                if (itemAdd.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                {
                    itemAdd.Amount = msg.usAmount;
                    itemAdd.AmountLimit = msg.usAmountLimit;
                    itemAdd.SetStatus(msg.ucStatus);
                    itemAdd.SetGem1(msg.ucGem1);
                    itemAdd.SetGem2(msg.ucGem2);
                    itemAdd.SetGem3Info(msg.ucGem3, msg.dwProgress);
                    itemAdd.SetExtraAdditionInfo(msg.nExtraAddi);
                    itemAdd.SetMagic1(msg.ucMagic1);
                    itemAdd.SetMagic2(msg.ucMagic2);
                    itemAdd.SetMagic3(msg.ucMagic3);

                    itemAdd.SetGemAtkType(msg.dwGemAtkType);

                    itemAdd.SetWarGhostExp(msg.dwWarGhostExp);



                    // The deadline ceiling only grows: the active time is scaled by 60 and
                    // replaces m_uMaxDeadLineTime only when larger. For example, unActiveTime 30
                    // gives 1800, which raises a stored 1200 but leaves a stored 2400.
                    // InitDeadLineInfo then receives the unscaled value.
                    if (itemAdd.m_uMaxDeadLineTime < msg.unActiveTime * 60)
                    {
                        itemAdd.m_uMaxDeadLineTime = (int)msg.unActiveTime * 60;
                    }
                    itemAdd.InitDeadLineInfo((int)msg.unActiveTime);
                    // nData is one overloaded field: trump items read it as current addition
                    // experience, and all other non-pet items read it as monster growth. Bag items
                    // also copy it into Data further down.
                    if (itemAdd.IsTrump())
                    {
                        itemAdd.SetTrumpAdditionCurExp(msg.nData);
                    }
                    else
                    {
                        itemAdd.SetMonsterGrow(msg.nData);
                    }

                    itemAdd.SetEquipmentLockedStatus(msg.dwLocked);

                    itemAdd.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                    itemAdd.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                    itemAdd.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                    itemAdd.SetItemEudmonAttack4(msg.ucEudemonAttack4);

                    itemAdd.SetItemSpecialEffect(msg.ucSpecialEffect);
                }

                // Runs for every item, pet or not, using the item type id from the message.
                itemAdd.SetReqGod(msg.dwType);

                // A bag item that came with a name string keeps that string as its forge name.
                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_BAG && monsterName != "")
                {
                    itemAdd.m_strForgeName = monsterName;
                    itemAdd.Data = msg.nData;
                }

                ItemContainer itemPackage = null;
                // Only the bag and pet-bag positions map to a container. Any other position leaves
                // itemPackage null, so the item is built but not stored, while the refresh
                // broadcasts below still run by package type.
                switch (msg.ucPosition)
                {
                    case (byte)ItemDefine.ePosition.POSITION_BAG:
                        itemPackage = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
                        break;
                    case (byte)ItemDefine.ePosition.POSITION_EUDEMONBAG:
                        itemPackage = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
                        break;
                }

                if (itemPackage != null)
                {
                    // Any existing entry with the same id is removed first, so a repeated add
                    // replaces the old object instead of leaving two entries. A lottery add still
                    // removes the old entry but does not insert the new one.
                    itemPackage.DelItemById(msg.id);
                    if (msg.ucOperType == (byte)eAdditemType.ADDITEM_STORAGE_CHECKOUT)
                    {
                        itemPackage.AddItem(itemAdd);
                    }
                    if (msg.ucOperType != (byte)eAdditemType.ADDITEM_LOTTERY)
                    {
                        itemPackage.AddItem(itemAdd);
                    }
                }

                // Bag items get nData as Data whether or not a name came with them.
                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    itemAdd.Data = msg.nData;
                }

                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
                {
                    MsgItem.ExpBallUseTime(itemAdd.m_id);
                }

                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    MessageHelper.Broadcast(MessageName.BGPACKAGEEx, 0);
                }

                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
                {
                    // Pet-package changes notify both the merge dialog and the pet package screen
                    // with a Flush_PetPackage notice; bag changes instead send one BGPACKAGEEx
                    // broadcast with 0.
                    MonsterMergeDlg.NoticeInfo tmpNotice = new MonsterMergeDlg.NoticeInfo();
                    tmpNotice.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterMergeEx, tmpNotice);


                    GameMonsterPackageMain.NoticeInfo noticeInfo = new GameMonsterPackageMain.NoticeInfo();
                    noticeInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterPackage, noticeInfo);
                }
            }
            else if (msg.ucAction == (byte)eItemInfoAction.ITEMINFO_UPDATE) // 更新物品.
            {
                // Updates change the object the hero data pool already holds, so no container
                // insert is done; an unknown id makes the whole message a no-op.
                Item itemUpdate = null;

                itemUpdate = gameManager.heroDataPool.GetItem(msg.id);
                if (itemUpdate == null)
                {
                    return;
                }

                // A changed type id re-runs Create on the same object to set it up for the new
                // type; if that fails, none of the remaining fields are applied and no refresh is
                // sent.
                if (itemUpdate.m_idItemType != msg.dwType)
                {
                    if (itemUpdate.Create(msg.id, msg.dwType) == false)
                    {
                        return;
                    }
                }

                string monsterName = "";
                if (msg.szBufs.Count > 0)
                {
                    monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }

                if (itemUpdate.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                {
                    itemUpdate.MonsterName = monsterName;
                    itemUpdate.SetStatus(msg.ucStatus);
                }

                itemUpdate.SetOwnMonopolyType(msg.ucFlag);

                if (itemUpdate.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                {
                    itemUpdate.Amount = msg.usAmount;
                    itemUpdate.AmountLimit = msg.usAmountLimit;
                    itemUpdate.SetStatus(msg.ucStatus);
                    itemUpdate.SetGem1(msg.ucGem1);
                    itemUpdate.SetGem2(msg.ucGem2);
                    itemUpdate.SetGem3Info(msg.ucGem3, msg.dwProgress);
                    itemUpdate.SetExtraAdditionInfo(msg.nExtraAddi);
                    itemUpdate.SetMagic1(msg.ucMagic1);
                    itemUpdate.SetMagic2(msg.ucMagic2);
                    itemUpdate.SetMagic3(msg.ucMagic3);
                    itemUpdate.SetGemAtkType(msg.dwGemAtkType);

                    itemUpdate.SetWarGhostExp(msg.dwWarGhostExp);
                    if (itemUpdate.m_uMaxDeadLineTime < msg.unActiveTime * 60)
                    {
                        itemUpdate.m_uMaxDeadLineTime = (int)msg.unActiveTime * 60;
                    }
                    itemUpdate.InitDeadLineInfo((int)msg.unActiveTime);
                    if (itemUpdate.IsTrump())
                    {
                        itemUpdate.SetTrumpAdditionCurExp(msg.nData);
                    }
                    else
                    {
                        itemUpdate.SetMonsterGrow(msg.nData);
                    }

                    itemUpdate.SetEquipmentLockedStatus(msg.dwLocked);

                    itemUpdate.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                    itemUpdate.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                    itemUpdate.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                    itemUpdate.SetItemEudmonAttack4(msg.ucEudemonAttack4);

                    itemUpdate.SetItemSpecialEffect(msg.ucSpecialEffect);
                }

                itemUpdate.SetReqGod(msg.dwType);

                // Unlike the add path, Data is set from nData here only for bag items that came
                // with a name string.
                if (itemUpdate.GetPackageType() == ItemContainer.Type.PACKAGE_BAG && monsterName != "")
                {
                    if (monsterName != "")
                    {
                        itemUpdate.m_strForgeName = monsterName;
                    }

                    if (itemUpdate.IsExpBall() || itemUpdate.IsExpCrystal()) {

                        itemUpdate.Data = msg.nData;
                    }
                    else {
                        itemUpdate.Data = msg.nData;
                    }

                }

                // 如果是神兽要刷新神兽背包界面.
                if (itemUpdate.IsPet())
                {
                    // The pet refresh is chosen by IsPet rather than by package type, unlike the
                    // add path.
                    MonsterMergeDlg.NoticeInfo tmpNotice = new MonsterMergeDlg.NoticeInfo();
                    tmpNotice.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterMergeEx, tmpNotice);


                    GameMonsterPackageMain.NoticeInfo noticeInfo = new GameMonsterPackageMain.NoticeInfo();
                    noticeInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterPackage, noticeInfo);
                }

                // Bag updates trigger the same package refresh broadcast as a bag add.
                if (itemUpdate.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    MessageHelper.Broadcast(MessageName.BGPACKAGEEx, 0);
                }

            }
            else if (msg.ucAction == (byte)eItemInfoAction.ITEMINFO_PIGEON)
            {

                // Pigeon items follow exactly the add-path filling rules but never enter a bag or
                // pet container, and no package refresh is broadcast for them.
                Item itemAdd = new Item();
                if (itemAdd.Create(msg.id, msg.dwType) == false)
                {
                    return;
                }

                string monsterName = "";
                if (msg.szBufs.Count > 0)
                {
                    monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }

                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                {
                    itemAdd.MonsterName = monsterName;
                    itemAdd.SetStatus(msg.ucStatus);
                }

                itemAdd.SetOwnMonopolyType(msg.ucFlag);

                if (itemAdd.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                {
                    itemAdd.Amount = msg.usAmount;
                    itemAdd.AmountLimit = msg.usAmountLimit;
                    itemAdd.SetStatus(msg.ucStatus);
                    itemAdd.SetGem1(msg.ucGem1);
                    itemAdd.SetGem2(msg.ucGem2);
                    itemAdd.SetGem3Info(msg.ucGem3, msg.dwProgress);
                    itemAdd.SetExtraAdditionInfo(msg.nExtraAddi);
                    itemAdd.SetMagic1(msg.ucMagic1);
                    itemAdd.SetMagic2(msg.ucMagic2);
                    itemAdd.SetMagic3(msg.ucMagic3);

                    itemAdd.SetGemAtkType(msg.dwGemAtkType);

                    itemAdd.SetWarGhostExp(msg.dwWarGhostExp);



                    if (itemAdd.m_uMaxDeadLineTime < msg.unActiveTime * 60)
                    {
                        itemAdd.m_uMaxDeadLineTime = (int)msg.unActiveTime * 60;
                    }
                    itemAdd.InitDeadLineInfo((int)msg.unActiveTime);
                    if (itemAdd.IsTrump())
                    {
                        itemAdd.SetTrumpAdditionCurExp(msg.nData);
                    }
                    else
                    {
                        itemAdd.SetMonsterGrow(msg.nData);
                    }

                    itemAdd.SetEquipmentLockedStatus(msg.dwLocked);

                    itemAdd.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                    itemAdd.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                    itemAdd.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                    itemAdd.SetItemEudmonAttack4(msg.ucEudemonAttack4);

                    itemAdd.SetItemSpecialEffect(msg.ucSpecialEffect);
                }

                itemAdd.SetReqGod(msg.dwType);

                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_BAG && monsterName != "")
                {
                    itemAdd.m_strForgeName = monsterName;
                    itemAdd.Data = msg.nData;
                }

                if (itemAdd.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    itemAdd.Data = msg.nData;
                }
                
                // The item is handed over only after every field is set, then the same object is
                // passed to ND.OpenTip.
                gameManager.heroDataPool.SetPigeonItem(itemAdd);

                ND.OpenTip(itemAdd);
            }
        }
    }
}
