/*
 * Builds pet-package requests (list, check in, check out) for the game server and applies the
 * server's replies to the hero's data pool. Each outgoing call fills a CppMsgEudPackage with an
 * action, a container type and an NPC id, then sends it on the EUDPACKAGE channel. Replies with id
 * 1117 reach HandleStructMsg through RegisterHandler and are dispatched on ucAction. List and
 * check-in replies for storage rebuild an Item from each setEudInfo entry and add it to storage
 * under the message's id. Check-out replies remove an item, and package-size replies set the open
 * slot count. Adding or removing storage items is followed by a Flush_PetPackage broadcast so the
 * package UI can redraw.
 */
using UnityEngine;
using CppMsg;
using CppInterface;
using Network.StructMsg;

namespace Network.StructMsg
{
    public class MsgEudPackage
    {

        /// <summary>
        /// These values travel in ucAction in both directions. HandleStructMsg acts only on 0, 1,
        /// 2, 3, 7 and 13; a reply with any other action falls to the default case and changes
        /// nothing.
        /// </summary>
        public enum actionType
        {
            MSGEUDPACKAGE_QUERYLIST = 0,
            MSGEUDPACKAGE_CHECKIN = 1,     //摆摊员预售 收摊,需等待.1011支持
            MSGEUDPACKAGE_CHECKOUT = 2,    //包裹到背包， 支持1010
            MSGEUDPACKAGE_QUERYLIST2 = 3,  //摆摊专用(目的是为了方便，为了以后设置不同的排序)  
            MSGPACKAGE_OPERATE = 4,       //包裹操作(包括存入收蛋宠物库（和存储区等价）)
            MSGPACKAGE_OPERATE2 = 5,        //自动领取的操作放这里吧	
            MSGPACKAGE_EXCHGEGG = 6,        // 交换蛋
            MSGPACKAGE_PACKAGE_SIZE = 7,	// 开启包裹
            MSGPACKAGE_SPENDEMONEY_STATUS = 8,	// 领取赠送的元宝状态
            MSGPACKAGE_CHECKIDCARD = 9,
            MSGPACKAGE_TELLPACKSIZE = 10,
            MSGPACKAGE_BATCHHATCH_IDENT_NUM = 11,
            MSGPACKAGE_EUD_REBORNTIME_QUERYLIST = 12,
            MSGPACHAGE_PIGEON_MONSTER_INFO = 13,
            MSGEUDPACKAGE_QUERY_PAGE = 14,
            MSGPACKAGE_QUERY = 15,//请求包裹数据
        };

        /// <summary>
        /// These values travel in ucType. Storage (50) and VIP storage (110) are the types the
        /// handler acts on. Brooder (40) replies are dropped, and 138 is accepted only for
        /// check-out replies.
        /// </summary>
        public enum type
        {
            //type
            MSGPACKAGE_TYPE_EUDEMON_BROODER = 40,//兽栏
            MSGPACKAGE_TYPE_EUDEMON_STORAGE = 50,//仓库
            MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE = 70,   //收黄蛋空间
            MSGPACKAGE_TYPE_EUDEMON_TRUSTEESHIP = 90,//托管
            MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP = 110,//VIP库
            MSGPACKAGE_TYPE_USERFREEZEEUD_STORAGE             =  138,//自由交易冻结区空间
            MSGPACKAGE_TYPE_ORPHAN = 140, //  孤儿院
            MSGPACKAGE_TYPE_CHILDREN_DEL = 141, //  删除  
            MSGPACKAGE_TYPE_CNNGOD_END_RAWDATA = 142,//仙魔转换,原始数据
            MSGPACKAGE_TYPE_SEAL_EUDEMON = 143,	// 宠物镇妖塔
            MSGPACKAGE_TYPE_QUERY_SEAL_EUDEMON_BY_TRADE = 144,	// 查询封印妖怪保险柜
        };

        /// <summary>
        /// HandleStructMsg is reached only through this registration, which decodes id 1117 as
        /// CppMsgEudPackage.
        /// </summary>
        public static void RegisterHandler()
        {
            // 注意名称的后部分和消息体的struct的结尾一致
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgEudPackage>(
                1117, HandleStructMsg);
        }

        /// <summary>
        /// Sends a request only and changes no local state. The list comes back as an action 0
        /// reply and is stored by SetRepoMonsterInfo when the type is 50 or 110.
        /// </summary>
        public static void SendQueryList(uint npcid,uint type)
        {
            CppMsgEudPackage pNewTrade = new CppMsgEudPackage();
            pNewTrade.ucAction = (int)actionType.MSGEUDPACKAGE_QUERYLIST;
            pNewTrade.ucType = type;
            pNewTrade.id = npcid;

            MySingleton<CppMsgSender>.Instance.Send(pNewTrade, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
        }

        /// <summary>
        /// 检查道具是否能够存入
        /// 返回值:
        /// 0:成功
        /// 2:宝宝正在修炼
        /// 3:神兽正在战斗中
        /// </summary>
        public static uint CheckInItem(Item item, uint type, uint npcId)
        {
            // These local checks run before anything is sent, so a blocked item never reaches the
            // server. If an item is both a studying child and a soul main pet, the study check
            // runs first and 2 is returned.
            if (item.IsChildren() && item.GetStudyFlag() == 1)
            {
                return 2;
            }

            if (item.IsSouldMainPet && Singleton<GameManager>.Get().heroDataPool.DetoryTime>0)
            {
                return 3;
            }

            // Reaching this point returns 0, which means only that the request was sent. Storage
            // changes later, when the check-in reply arrives and SetRepoMonsterInfo adds the
            // entries.
            CppMsgEudPackage pMsg = new CppMsgEudPackage();
            pMsg.ucAction = (int)actionType.MSGEUDPACKAGE_CHECKIN;
            pMsg.ucType = type;
            pMsg.id = npcId;
            pMsg.idItem = item.m_id;
            MySingleton<CppMsgSender>.Instance.Send(pMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
            return 0;
        }

        //提取自己容器里面的宠物
        //type为当前展示的subpackage,32列表上为客户第一个界面主包裹非0的值
        public static void CheckOutItem(uint idItem, uint uType, uint npcId)
        {
            // The container stays null for any type other than 50 or 110, so for every other type
            // no request is sent.
            ItemContainer container = null;
            if (uType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE || uType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP)
            {
                // The storage container is looked up by npcId, the same key that
                // SetRepoMonsterInfo used to store the items. The check-out must therefore name
                // the NPC whose list was loaded.
                container = Singleton<GameManager>.Instance.heroDataPool.GetEudItemContainer(npcId);
            }
            if (container != null)
            {
                // The item must be present in the local copy of that storage; an id that is
                // missing locally sends nothing.
                Item item = container.GetItemById(idItem);
                if (item == null)
                {
                    return;
                }
                CppMsgEudPackage pMsg = new CppMsgEudPackage();
                pMsg.ucAction = (int)actionType.MSGEUDPACKAGE_CHECKOUT;
                pMsg.ucType = uType;
                pMsg.id = npcId;
                pMsg.idItem = item.m_id;
                // The page sent in dwData is always 0 here.
                pMsg.dwData = 0; //当前页
                MySingleton<CppMsgSender>.Instance.Send(pMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
            }
        }

        //从客户端消息队列取出消息后的操作
        static private void HandleStructMsg(CppMsgEudPackage msg)
        {

            // The raw ucAction is cast to actionType without a range check, and values without a
            // case do nothing.
            switch ((actionType)msg.ucAction)
            {
                case actionType.MSGPACHAGE_PIGEON_MONSTER_INFO:
                    {
                        SetPigeonMonsterInfo(msg);
                    }
                    break;
                case actionType.MSGEUDPACKAGE_QUERYLIST://获取仓库和兽栏的列表信息
                case actionType.MSGEUDPACKAGE_QUERYLIST2:
                    {
                        // Brooder list replies return before any item is built.
                        if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_BROODER)
                        {
                            return;
                        }
                        else if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE
                            || msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP)
                        { //仓库物品
                            SetRepoMonsterInfo(msg);
                        }
                    }
                    break;
                case actionType.MSGEUDPACKAGE_CHECKIN:
                    {
                        // Entries are added when usSize is 0, whatever the type, or when the type
                        // is storage or VIP storage. For example, type 138 with usSize 0 is added,
                        // while type 138 with usSize 5 is skipped.
                        if (msg.usSize == 0
                            || msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE
                            || msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP)
                        { //仓库物品
                            //添加的item的操作全部是在仓库代码中以EudbaggagePack的形式添加
                            SetRepoMonsterInfo(msg);
                        }
                    }
                    break;
                case actionType.MSGEUDPACKAGE_CHECKOUT:
                    {
                        //更新从宠物存储中删除
                        if (msg.usSize == 0 || msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE 
                            || msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP || msg.ucType==(uint)type.MSGPACKAGE_TYPE_USERFREEZEEUD_STORAGE)
                        {
                            RemoveEudItemFromStorage(msg);
                        }
                        GameMonsterPackageMain.NoticeInfo sInfo = new GameMonsterPackageMain.NoticeInfo();
                        sInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, sInfo);
                    }
                    break;
                case actionType.MSGPACKAGE_PACKAGE_SIZE:
                    {
                        // For both storage types, the slot count from dwData is applied to the
                        // single PACKAGE_EUDPACKAGE container.
                        if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE ||
                            msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP)
                        {
                            Singleton<GameManager>.Get().heroDataPool.SetOpenPackageSize(msg.dwData,ItemContainer.Type.PACKAGE_EUDPACKAGE);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the first setEudInfo entry is read; an empty list or a null first entry does
        /// nothing. The field copy below matches SetRepoMonsterInfo line for line, so a new pet
        /// field must be added to both methods.
        /// </summary>
        static private void SetPigeonMonsterInfo(CppMsgEudPackage msg)
        {
            if (msg.setEudInfo.Count > 0)
            {
                CppMsgEudInfo_ST info = msg.setEudInfo[0];
                if (info != null)
                {

                    Item item = new Item();
                    // If Create fails, nothing is stored and no tip is shown.
                    if (!item.Create(info.idItem, info.idItemType))
                    {
                        return;
                    }
                    item.SetMonsterMaxAtk(info.usPhyAtkMax);
                    item.SetMonsterMinAtk(info.usPhyAtkMin);
                    item.SetMonsterMagicMaxAtk(info.usMgcAtkMax);
                    item.SetMonsterMagicMinAtk(info.usMgcAtkMin);
                    item.SetMonsterDef(info.usPhyDef);
                    item.SetMonsterMagicDef(info.usMgcDef);
                    item.SetMonsterLife(info.dwLife);
                    item.SetMonsterMaxLife(info.dwMaxLife);
                    item.SetMonsterFidelity(info.usFidelity);
                    item.SetMonsterExp(info.i64Exp);
                    item.SetExpType(info.ucExpType);
                    item.SetGodExpType(info.ucGodExpType);
                    item.SetMonsterLev(info.ucLevel);
                    item.SetMonsterLuck(info.usLuck);
                    item.SetMonsterDamageType(info.ucDamageType);
                    item.SetMonsterTalent1(info.ucTalent1);
                    item.SetMonsterTalent2(info.ucTalent2);
                    item.SetMonsterTalent3(info.ucTalent3);
                    item.SetMonsterTalent4(info.ucTalent4);
                    item.SetMonsterTalent5(info.ucTalent5);
                    item.SetEggHatchTime(info.dwHatchRemainTime);
                    item.SetStatus(info.ucFlag);
                    item.SetInitLife(info.usInitLife);
                    item.SetInitPhy(info.usInitPhy);
                    item.SetInitDef(info.usInitDef);
                    item.SetInitMagic(info.usInitMgc);
                    // dwStarLev is narrowed to int for the setter.
                    item.SetMonsterQualityLev((int)info.dwStarLev);
                    item.SetIdCard(info.dwCardId);
                    item.SetMonsterRebornTimes(info.ucRebornTimes);
                    // Both alchemy levels use one setter, which is told apart by the EudemonAttr
                    // index passed with each.
                    item.SetMonsterLianDanLev(info.usCinnabar, (int)EudemonAttr.Cinnabar);
                    item.SetMonsterLianDanLev(info.ucPanacea, (int)EudemonAttr.Panacea);
                    // Any nonzero ucGod marks the pet as a god monster.
                    item.SetGodMonster(info.ucGod != 0);
                    item.SetGodMonsterLevel(info.ucGodLev);
                    item.SetSecKill(info.dwMajorAttr);
                    item.SetSagacity(info.ucMinorAttr1);
                    item.SetWisdom(info.ucMinorAttr2);
                    item.SetGodRank(info.usGodStep);
                    item.SetGodRankSoul(info.usBeastSoul);
                    item.MonsterSpecialFlag2 = info.m_dwSpecialFlag2;

                    string szInfo = "";
                    szInfo = StringEncodingConvert.GetUniStr(info.szName);
                    // The decoded name is applied only when the item's package type is PACKAGE_PET
                    // and the name is not empty; otherwise SetMonsterName is not called.
                    if (item.GetPackageType() == ItemContainer.Type.PACKAGE_PET && szInfo != "" )
                    {
                        item.SetMonsterName(szInfo);
                    }
                    GameManager gameMgr = Singleton<GameManager>.Instance;
                    // The item is stored as the pigeon item before the tip is opened for it.
                    gameMgr.heroDataPool.SetPigeonItem(item);
                    ND.OpenTip(item);
                }
            }
        }
        /// <summary>
        /// Adds every entry in setEudInfo to storage, keyed by msg.id. Null entries are skipped,
        /// but a failed Create returns from the method, so later entries in the same message are
        /// not added. For example, with three entries where the second fails, only the first is
        /// stored.
        /// </summary>
        static private void SetRepoMonsterInfo(CppMsgEudPackage msg)
        {
            for (int i = 0; i < msg.setEudInfo.Count; i++)
            {
                CppMsgEudInfo_ST info = msg.setEudInfo[i];
                if (info != null)
                {

                    Item item = new Item();
                    if (!item.Create(info.idItem, info.idItemType))
                    {
                        return;
                    }
                    item.SetMonsterMaxAtk(info.usPhyAtkMax);
                    item.SetMonsterMinAtk(info.usPhyAtkMin);
                    item.SetMonsterMagicMaxAtk(info.usMgcAtkMax);
                    item.SetMonsterMagicMinAtk(info.usMgcAtkMin);
                    item.SetMonsterDef(info.usPhyDef);
                    item.SetMonsterMagicDef(info.usMgcDef);
                    item.SetMonsterLife(info.dwLife);
                    item.SetMonsterMaxLife(info.dwMaxLife);
                    item.SetMonsterFidelity(info.usFidelity);
                    item.SetMonsterExp(info.i64Exp);
                    item.SetExpType(info.ucExpType);
                    item.SetGodExpType(info.ucGodExpType);
                    item.SetMonsterLev(info.ucLevel);
                    item.SetMonsterLuck(info.usLuck);
                    item.SetMonsterDamageType(info.ucDamageType);
                    item.SetMonsterTalent1(info.ucTalent1);
                    item.SetMonsterTalent2(info.ucTalent2);
                    item.SetMonsterTalent3(info.ucTalent3);
                    item.SetMonsterTalent4(info.ucTalent4);
                    item.SetMonsterTalent5(info.ucTalent5);
                    item.SetEggHatchTime(info.dwHatchRemainTime);
                    item.SetStatus(info.ucFlag);
                    item.SetInitLife(info.usInitLife);
                    item.SetInitPhy(info.usInitPhy);
                    item.SetInitDef(info.usInitDef);
                    item.SetInitMagic(info.usInitMgc);
                    item.SetMonsterQualityLev((int)info.dwStarLev);
                    item.SetIdCard(info.dwCardId);
                    item.SetMonsterRebornTimes(info.ucRebornTimes);
                    item.SetMonsterLianDanLev(info.usCinnabar, (int)EudemonAttr.Cinnabar);
                    item.SetMonsterLianDanLev(info.ucPanacea, (int)EudemonAttr.Panacea);
                    item.SetGodMonster(info.ucGod != 0);
                    item.SetGodMonsterLevel(info.ucGodLev);
                    item.SetSecKill(info.dwMajorAttr);
                    item.SetSagacity(info.ucMinorAttr1);
                    item.SetWisdom(info.ucMinorAttr2);
                    item.SetGodRank(info.usGodStep);
                    item.SetGodRankSoul(info.usBeastSoul);
                    item.MonsterSpecialFlag2 = info.m_dwSpecialFlag2;

                    string szInfo = "";
                    szInfo = StringEncodingConvert.GetUniStr(info.szName);
                    if (item.GetPackageType() == ItemContainer.Type.PACKAGE_PET && szInfo != "")
                    {
                        item.SetMonsterName(szInfo);
                    }
                    GameManager gameMgr = Singleton<GameManager>.Instance;
                    // msg.id is the NPC id that the request carried, and it is the same key
                    // CheckOutItem uses with GetEudItemContainer.
                    gameMgr.heroDataPool.AddEudItemToStorage(item, msg.id);//npcid

                    // The broadcast sits inside the loop, so a reply with N valid entries produces
                    // N Flush_PetPackage broadcasts.
                    GameMonsterPackageMain.NoticeInfo sInfo = new GameMonsterPackageMain.NoticeInfo();
                    sInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterPackage, sInfo);



                }
            }
        }

        /// <summary>
        /// Removes msg.idItem from the storage of NPC msg.id, then asks the pet package panel to
        /// refresh.
        /// </summary>
        static private void RemoveEudItemFromStorage(CppMsgEudPackage msg)
        {
            GameManager gameMgr = Singleton<GameManager>.Instance;
            gameMgr.heroDataPool.RemoveEudItemFromStorage(msg.idItem, msg.id);
            GameMonsterPackageMain.NoticeInfo sInfo = new GameMonsterPackageMain.NoticeInfo();
            sInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
            MessageHelper.Broadcast(MessageName.MonsterPackage, sInfo);
        }


    }
}
