/*
 * Connects the integral (points) protocol to the shared IntegralData held on the AppManager
 * singleton. RegisterHandler must run before any of these replies arrive, because the private
 * handlers are reached only through those registrations. The Send methods build request messages
 * and send them through appNetwork. The matching handlers write their replies into IntegralData:
 * point totals are overwritten, shop items and consignees are merged by id, and the consignee add
 * and modify replies change data only when their rtCode is RT_OK. A shop page reply also refreshes
 * an open GUIScoreMall window. The other screens read the stored data directly.
 */
using Network;
using UnityEngine;
using System.Collections.Generic;
using AppLogic.MainScene.ScoreMall;
using CppInterface;
using MyGUI.CommonDlg;
using GameContent.Config;
using CppMsg;
using NetMsg;

namespace AppLogic.MainScene.Integral
{
    class MsgIntegral
    {
        public static void RegisterHandler()
        {
            // Each registration binds a MessageId to a typed message class and a handler. If the
            // id and the type in a pair disagree, that handler will not get the message it
            // expects.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgTotalIntegral>((int)MessageId.MsgTotalIntegral, HandleTotalIntegralStructMsg);   //总的积分通知消息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgIntegralChange>((int)MessageId.MsgIntegralChange, HandleIntegralChangeStructMsg);   //积分变化通知消息

            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryIntegralShopItemS2C>((int)MessageId.MsgQueryIntegralShopItemS2C, HandleQueryIntegralShopItemS2C);       //积分商城商品信息返回消息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgAddIntegralConsigneeRealS2C>((int)MessageId.MsgAddIntegralConsigneeRealS2C, HandleAddIntegralConsigneeRealS2C);     //增加积分收货人返回
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgModifyIntegralConsigneeRealS2C>((int)MessageId.MsgModifyIntegralConsigneeRealS2C, HandleModifyIntegralConsigneeRealS2C);   //修改积分收货人返回
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgAddIntegralConsigneeVirtualS2C>((int)MessageId.MsgAddIntegralConsigneeVirtualS2C, HandleAddIntegralConsigneeVirtualS2C);     //增加虚拟道具收货人返回
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgModifyIntegralConsigneeVirtualS2C>((int)MessageId.MsgModifyIntegralConsigneeVirtualS2C, HandleModifyIntegralConsigneeVirtualS2C);   //修改虚拟道具收货人返回

            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgExchangeIntegralItemS2C>((int)MessageId.MsgExchangeIntegralItemS2C, HandleExchangeIntegralItemS2C);             //积分兑换商品消息返回
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryRoleInfoS2C>((int)MessageId.MsgQueryRoleInfoS2C, HandleQueryRoleInfoS2C);                        //查询虚拟道具收货人角色信息
            // The consignee query uses one message type and one id for both the request, sent in
            // SendMsgQueryIntegralConsigneeVirtual, and the reply that is handled here.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryIntegralConsigneeVirtual>((int)MessageId.MsgQueryIntegralConsigneeVirtual, HandleQueryIntegralConsigneeVirtual);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryIntegralConsigneeReal>((int)MessageId.MsgQueryIntegralConsigneeReal, HandleQueryIntegralConsigneeReal);
        }

        //请求积分商城道具数据
        public static void SendMsgQueryIntegralShopItemC2S(int pageIndex, int countPerPage)
        {
            // pageIndex and countPerPage are passed through unchanged. The reply's items are
            // merged by HandleQueryIntegralShopItemS2C, and its totalPage is stored there.
            MsgQueryIntegralShopItemC2S msg = new MsgQueryIntegralShopItemC2S();
            msg.pageIndex = pageIndex;
            msg.countPerPage = countPerPage;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)MessageId.MsgQueryIntegralShopItemC2S);
        }

        //请求添加实物商品收货人信息
        //问题：返回的是修改后的收货人信息，新增之前的是没有ID的
        public static void SendMsgAddIntegralConsigneeRealC2S(string strName, string strPhone, string strAddr)
        {
            IntegralConsigneeReal info = new IntegralConsigneeReal();
            info.name = strName;
            info.phone = strPhone;
            info.addr = strAddr;

            // No id is set on this request. The stored entry is created only from the reply's
            // consigneddInfo in HandleAddIntegralConsigneeRealS2C.
            MsgAddIntegralConsigneeRealC2S msg = new MsgAddIntegralConsigneeRealC2S();
            msg.consigneddInfo = info;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)MessageId.MsgAddIntegralConsigneeRealC2S);
        }

        //请求修改实物商品收货人信息
        public static void SendMsgModifyIntegralConsigneeRealC2S(long id, string strName, string strPhone, string strAddr)
        {
            IntegralConsigneeReal info = new IntegralConsigneeReal();
            info.id = id; //为修改的条件，需要知道是哪一条数据
            info.name = strName;
            info.phone = strPhone;
            info.addr = strAddr;

            MsgModifyIntegralConsigneeRealC2S msg = new MsgModifyIntegralConsigneeRealC2S();
            msg.consigneddInfo = info;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)MessageId.MsgModifyIntegralConsigneeRealC2S);
        }

        /// <summary>
        /// 请求修改虚拟游戏道具收货人信息
        /// </summary>
        /// <param name="id">收货人id</param>
        public static void SendMsgModifyIntegralConsigneeVirtualC2S(long id, string strAccount, 
            int versionId, int sectionId, int serverId)
        {
            // The parameters map onto these fields: versionId goes to game_type, sectionId to
            // region_id and serverId to server_id. id selects the record to change.
            MsgModifyIntegralConsigneeVirtualC2S msg = new MsgModifyIntegralConsigneeVirtualC2S();
            IntegralConsigneeVirtual info = new IntegralConsigneeVirtual();
            {
                info.id = id;
                info.passport_account = strAccount;
                info.game_type = versionId;
                info.region_id = sectionId;
                info.server_id = serverId;
            }
            msg.consigneddInfo = info;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)MessageId.MsgModifyIntegralConsigneeVirtualC2S);
        }

        //发送积分商品兑换请求
        public static void SendMsgExchangeIntegralItemC2S(int itemType, long itemId, long consigneeId)
        {
            // Nothing is stored locally when this request is sent. The reply goes to
            // HandleExchangeIntegralItemS2C.
            MsgExchangeIntegralItemC2S msg = new MsgExchangeIntegralItemC2S();
            msg.type = itemType;
            msg.itemId = itemId;
            msg.consigneeId = consigneeId;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)MessageId.MsgExchangeIntegralItemC2S);
        }

        //请求虚拟道具收货人信息
        public static void SendMsgQueryIntegralConsigneeVirtual()
        {
            // The request carries no fields. The reply, with the same id, is merged into
            // dicConsigneeVirtual by HandleQueryIntegralConsigneeVirtual.
            MsgQueryIntegralConsigneeVirtual msg = new MsgQueryIntegralConsigneeVirtual();
            
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)MessageId.MsgQueryIntegralConsigneeVirtual);
        }

        /// <summary>
        /// 添加虚拟游戏道具收货人信息
        /// </summary>
        public static void SendMsgAddIntegralConsigneeVirtualC2S(string account,
            int versionId, int sectionId, int serverId)
        {
            MsgAddIntegralConsigneeVirtualC2S msg = new MsgAddIntegralConsigneeVirtualC2S();
            // Same field mapping as the modify request, but without an id.
            IntegralConsigneeVirtual info = new IntegralConsigneeVirtual();
            {
                info.passport_account = account;
                info.game_type = versionId;
                info.region_id = sectionId;
                info.server_id = serverId;
            }
            msg.consigneddInfo = info;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)MessageId.MsgAddIntegralConsigneeVirtualC2S);
        }

        //收到服务器通知，更新当前积分数据
        private static void HandleTotalIntegralStructMsg(MsgTotalIntegral msg)
        {
            LogModule.LogDebug("MsgTotalIntegral totalIntegral = " + msg.totalIntegral);

            // Only the total is overwritten here. No IntegralChange broadcast is sent, unlike in
            // the change handler below.
            Singleton<AppManager>.Get().integralData.iTotalIntegral = msg.totalIntegral;
        }

        //收到返回信息，更新当前积分数据，主要刷新天的显示
        private static void HandleIntegralChangeStructMsg(MsgIntegralChange msg)
        {
            // Only actionType 1 is handled. For any other value the message is dropped, and even
            // its totalIntegral is not stored.
            if (msg.actionType == 1)
            {
                LogModule.LogDebug("integral change = " + msg.integral);
                IntegralData integralData = Singleton<AppManager>.Get().integralData;

                integralData.iTotalIntegral = msg.totalIntegral;

                // The sign is discarded, so a change of -30 stores 30.
                integralData.iIntegralHeaven = System.Math.Abs(msg.integral); //加天

                //消息通知，办事积分天
                MessageHelper.Broadcast(MessageName.IntegralChange);
            }
        }

        //积分商城商品列表
        private static void HandleQueryIntegralShopItemS2C(MsgQueryIntegralShopItemS2C msg)
        {
            IntegralData integralData = Singleton<AppManager>.Get().integralData;
            // Each reply overwrites the page count with the latest value from the server.
            integralData.iMallTotalPage = msg.totalPage;

            List<IntegralShopItem> items = msg.items;

            // Items are merged into the existing dictionary rather than replacing it. After page 0
            // (ids 1–8) and page 1 (ids 9–16), all 16 entries are present, and a repeated id is
            // overwritten.
            for (int i = 0; i < items.Count; i++)
            {
                IntegralShopItem item = items[i];
                
                integralData.UpdateScoreMallShopItem(item);
            }
            // 刷新打开的积分商城
            GUIScoreMall mall = UnityEngine.Object.FindObjectOfType(typeof(GUIScoreMall)) as GUIScoreMall;
            if (mall != null)
            {
                mall.SetData();
            }
        }

        //增加实物商品收货人返回
        private static void HandleAddIntegralConsigneeRealS2C(MsgAddIntegralConsigneeRealS2C msg)
        {
            // The record is stored only on RT_OK. Any other return code leaves the local consignee
            // list unchanged.
            switch (msg.rtCode)
            {
                case MsgAddIntegralConsigneeRealS2C.returnCode.RT_OK:
                    {
                            IntegralConsigneeReal msgConsignee = msg.consigneddInfo;

                            IntegralData integralData = Singleton<AppManager>.Get().integralData;
                            integralData.UpdateConsigneeRealItem(msgConsignee);

                            break;
                    }
                default:
                    //什么都不做
                    break;
            }
        }

        //修改实物商品收货人信息返回
        private static void HandleModifyIntegralConsigneeRealS2C(MsgModifyIntegralConsigneeRealS2C msg)
        {
            // Same rule as the add reply: the modified record replaces the entry with its id only
            // on RT_OK.
            switch (msg.rtCode)
            {
                case MsgModifyIntegralConsigneeRealS2C.returnCode.RT_OK:
                    {
                            IntegralConsigneeReal msgConsignee = msg.consigneddInfo;

                            IntegralData integralData = Singleton<AppManager>.Get().integralData;
                            integralData.UpdateConsigneeRealItem(msgConsignee);

                            break;
                    }
                default:
                    //什么都不做
                    break;
            }
        }

        //增加虚拟游戏道具收货人返回
        private static void HandleAddIntegralConsigneeVirtualS2C(MsgAddIntegralConsigneeVirtualS2C msg)
        {
            // The virtual-item add reply follows the same RT_OK-only rule, storing the record
            // under the id the server returns.
            switch (msg.rtCode)
            {
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_OK:
                    {
                            IntegralConsigneeVirtual msgConsignee = msg.consigneddInfo;

                            IntegralData integralData = Singleton<AppManager>.Get().integralData;
                            integralData.UpdateConsigneeVirtualItem(msgConsignee);

                            break;
                    }
                default:
                    break;
            }
        }

        //修改虚拟游戏道具收货人返回
        private static void HandleModifyIntegralConsigneeVirtualS2C(MsgModifyIntegralConsigneeVirtualS2C msg)
        {
            switch (msg.rtCode)
            {
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_OK:
                    {
                            IntegralConsigneeVirtual msgConsignee = msg.consigneddInfo;

                            IntegralData integralData = Singleton<AppManager>.Get().integralData;
                            integralData.UpdateConsigneeVirtualItem(msgConsignee);

                            break;
                    }
                default:
                    //什么都不做
                    break;
            }
        }

        //积分兑换商品返回
        private static void HandleExchangeIntegralItemS2C(MsgExchangeIntegralItemS2C msg)
        {
            switch (msg.rtCode)
            {
                case MsgExchangeIntegralItemS2C.returnCode.RT_OK:    //兑换成功
                    break;
                case MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT:

                    break;
                case MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL:

                    break;
            }
        }

        private static void HandleQueryRoleInfoS2C(MsgQueryRoleInfoS2C msg)
        {

        }

        private static void HandleQueryIntegralConsigneeVirtual(MsgQueryIntegralConsigneeVirtual msg)
        {
            // A null list or an empty list changes nothing.
            if (null == msg.consigneddInfo)
            {
                return;
            }

            if (msg.consigneddInfo.Count > 0)
            {
                IntegralData integralData = Singleton<AppManager>.Get().integralData;

                // Each returned consignee is upserted by id. Entries already stored that are
                // missing from this reply stay, because nothing is cleared first.
                for (int i = 0; i < msg.consigneddInfo.Count; i++)
                {
                    integralData.UpdateConsigneeVirtualItem(msg.consigneddInfo[i]); 
                }
            }
        }

        private static void HandleQueryIntegralConsigneeReal(MsgQueryIntegralConsigneeReal msg)
        {
            if (null == msg.consigneddInfo)
            {
                return;
            }

            // Same merge rule as the virtual list, applied to dicConsigneeReal.
            if (msg.consigneddInfo.Count > 0)
            {
                IntegralData integralData = Singleton<AppManager>.Get().integralData;

                for (int i = 0; i < msg.consigneddInfo.Count; i++)
                {
                    integralData.UpdateConsigneeRealItem(msg.consigneddInfo[i]);
                }
            }
        }

    }
}
