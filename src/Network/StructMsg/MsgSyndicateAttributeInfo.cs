/*
 * Stores the hero's syndicate id and a full syndicate attribute snapshot from the server, then
 * broadcasts SyndicateAttributeInfoReceived. RegisterHandler hooks HandleStructMsg to the
 * syndicate attribute message id.
 */
using CppMsg;
using MyGUI;
using GameLogic.LogicObj;

namespace Network.StructMsg
{
    public class MsgSyndicateAttributeInfo
    {
        #region 协议接收处理

        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                RegisterDelegate<CppMsg.CppMsgSyndicateAttributeInfo>((int)CppInterface.CppMsgId._CppMsg_GameServer_SYNATTRINFO,
                HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgSyndicateAttributeInfo msg)
        {
            // The hero's syndicate id is set first, from the same field that the snapshot below
            // copies.
            Singleton<GameManager>.Instance.heroDataPool.HeroIdSyndicate = msg.idSyndicate;
            // A new SyndicateAttrInfo replaces the previous one as a whole, rather than updating
            // it field by field. Several fields are narrowed by casts, and szLeader is converted
            // from bytes with GetUniStr.
            Singleton<GameManager>.Instance.syndicateData.synAttrInfo = new SyndicateAttrInfo
            {
                idSyndicate = msg.idSyndicate,
                nProffer = msg.nProffer,
                n64SyndicateFund = msg.n64SyndicateFund,
                dwGodFieldCrystal = msg.dwGodFieldCrystal,
                dwSynEmoney = msg.dwSynEmoney,
                dwSyndicatePopulation = msg.dwSyndicatePopulation,
                dwSyndicateFamer = msg.dwSyndicateFamer,
                usMantle = (ushort)msg.usMantle,
                usRank = (ushort)msg.usRank,
                ucSynRank = (byte)msg.ucSynRank,
                ucLevel = (byte)msg.ucLevel,
                ucMemberTitle = (byte)msg.ucMemberTitle,
                ucMemorialLev = (byte)msg.ucMemorialLev,
                dwEarth = msg.dwEarth,
                dwFire = msg.dwFire,
                dwWater = msg.dwWater,
                dwWind = msg.dwWind,
                dwExpSpar = msg.dwExpSpar,
                ucReqSynEudType = msg.ucReqSynEudType,
                ucSynEudExist = (byte)msg.ucSynEudExist,
                szLeader = StringEncodingConvert.GetUniStr(msg.szLeader),
                idOriginalSyn = msg.idOriginalSyn,
                nDesignation = msg.nDesignation,
                u64SacredTitleMask = msg.u64SacredTitleMask,
                idAltarEudCnnMonsterType = msg.idAltarEudCnnMonsterType,
                usAltarUnlockMask = (ushort)msg.usAltarUnlockMask,
                ucAltarLev = (byte)msg.ucAltarLev,
            };
            // The broadcast comes after both stores, so listeners read the new id and the new
            // snapshot.
            MessageHelper.Broadcast(MessageName.SyndicateAttributeInfoReceived);
        }

        #endregion
    }
}
