/*
 * Holds the client's copy of integral (points) data: the current total, the size of the last
 * change, the mall page count, the shop items and the two kinds of consignee records. Network
 * handlers elsewhere feed protocol messages into the three Update methods. Each of those methods
 * copies the message fields into a fresh data object and stores it by id. Each dictionary is
 * created on first use, so any of them may still be null until a matching message has arrived.
 */
using System.Collections.Generic;
using AppLogic.MainScene.ScoreMall;
using Network;
using GameContent.Config;
using NetMsg;

namespace AppLogic.MainScene.Integral
{
    public class IntegralData
    {
        public const int CountPerPageQueryIntegralShopItem = 8;

        public long iTotalIntegral;     // 当前积分总数
        /// <summary>
        /// Set to the absolute size of the last change, so both a gain and a loss of 30 store 30
        /// here.
        /// </summary>
        public long iIntegralHeaven;  // 积分变化数量

        /// <summary>
        /// Written from each shop page reply's totalPage, and left unchanged by ClearAll.
        /// </summary>
        public int iMallTotalPage; //积分商城总页数
        public Dictionary<long, ConsigneeRealData> dicConsigneeReal;    // 实物收货人列表
        public Dictionary<long, ConsigneeVirtualData> dicConsigneeVirtual;  // 虚道具收货人列表

        public Dictionary<long, ScoreMallShopItemData> shopItemsDic; // 积分商品列表

        /// <summary>
        /// Empties the dictionaries but keeps the instances, and skips any that were never created;
        /// only the two point counters are reset.
        /// </summary>
        public void ClearAll()
        {
            if (null != dicConsigneeReal)
            {
                dicConsigneeReal.Clear();
            }

            if (null != dicConsigneeVirtual)
            {
                dicConsigneeVirtual.Clear();
            }

            if (null != shopItemsDic)
            {
                shopItemsDic.Clear();
            }

            iTotalIntegral = 0;
            iIntegralHeaven = 0;
        }

        //解析积分商品
        public void UpdateScoreMallShopItem(IntegralShopItem shopItemMsg)
        {
            // A null message leaves the shop dictionary exactly as it was.
            if (null == shopItemMsg)
            {
                return;
            }

            ScoreMallShopItemData item = new ScoreMallShopItemData();
            {
                //基础信息
                item.idItem = shopItemMsg.idItem;
                item.integral = shopItemMsg.integral;
                item.remainCount = shopItemMsg.remainCount;
                item.type = shopItemMsg.type;
            }

            if (null == shopItemsDic)
            {
                shopItemsDic = new Dictionary<long, ScoreMallShopItemData>();
            }

            // Works as an upsert by idItem: a second message for item 5 replaces the first item 5
            // entry, and other items are kept.
            shopItemsDic[item.idItem] = item;
        }

        //收货人信息【实物商品】
        public void UpdateConsigneeRealItem(IntegralConsigneeReal msgItem)
        {
            if (null == msgItem)
            {
                return;
            }

            ConsigneeRealData item = new ConsigneeRealData();
            {
                item.id = msgItem.id;
                item.name = msgItem.name;
                item.phone = msgItem.phone;
                item.addr = msgItem.addr;
            }

            if (null == dicConsigneeReal)
            {
                dicConsigneeReal = new Dictionary<long, ConsigneeRealData>();
            }

            // Keyed by the consignee id from the server, so an add reply and a later modify reply
            // for the same id end up as one entry.
            dicConsigneeReal[item.id] = item;
        }

        //收货人信息【虚拟道具】
        public void UpdateConsigneeVirtualItem(IntegralConsigneeVirtual msgItem)
        {
            if (null == msgItem)
            {
                return;
            }

            ConsigneeVirtualData item = new ConsigneeVirtualData();
            {
                item.id = msgItem.id;
                item.passport_account = msgItem.passport_account;
                item.game_type = msgItem.game_type;
                item.region_id = msgItem.region_id;
                item.server_id = msgItem.server_id;
            }

            if (null == dicConsigneeVirtual)
            {
                dicConsigneeVirtual = new Dictionary<long, ConsigneeVirtualData>();
            }

            // Works the same way as the real-goods list: the latest message for an id wins.
            dicConsigneeVirtual[item.id] = item;
        }        
    }
}
