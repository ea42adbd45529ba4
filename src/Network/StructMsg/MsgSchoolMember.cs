/*
 * Turns school-member messages into ST_MEMBERINFO records held by GameManager.memberData.
 * RegisterHandler hooks HandleStructMsg to the school-member message id. The handler ignores
 * messages whose ucAmount is zero. Otherwise, it copies each entry of setMembers into a new record
 * and passes it on. Actions 2 and 4 go to AddData, action 3 goes to UpdateOnlineFlag, and other
 * actions are dropped.
 */
using CppMsg;

namespace Network.StructMsg
{
    public class MsgSchoolMember
    {
        #region 协议接收处理

        /// <summary>
        /// A plain record filled from one received member entry. Names are already converted from
        /// bytes to strings, and the box flag is already a bool.
        /// </summary>
        public class ST_MEMBERINFO
        {
            public uint idMember;
            public string szName;
            public string szMate;
            public byte ucLevel;
            public byte ucProfession;
            public byte ucBetrayalDays;
	        public ushort usPkValue;
	        public ushort usRank;
	        public byte ucNobilityRank;
	        public byte ucRelation;
	        public byte ucStatus;
	        public byte ucMemberTitle;
	        public uint dwSynID_Rank;
	        public uint dwLookFace;
	        public ushort usStatus;
	        public ushort usBattleLev;
            public int nJoinDate;
            public ushort usChallengePos;
            public bool bBox;
        }
        
        /// <summary>
        /// Holds an action, an amount and one uint. HandleStructMsg reads CppMsgSchoolMember
        /// instead.
        /// </summary>
        public class MsgStruct : StructMsgBase
        {
            public byte ucAction;
            public byte ucAmount;
            public uint structMessage;
        }

        #endregion

        public static void RegisterHandler()
        {
            // delegate消息处理方式,替换原来的统一接收消息处理.
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                 RegisterDelegate<CppMsg.CppMsgSchoolMember>((int)CppInterface.CppMsgId._CppMsg_GameServer_MESSAGESCHOOLMEMBER, HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgSchoolMember protomsg)
        {
            GameManager gameManager = Singleton<GameManager>.Instance;
            // ucAmount only gates the message. When it is nonzero, the loops walk
            // setMembers.Count, so a mismatch between the two never limits or extends the copying.
            if (protomsg.ucAmount > 0)
            {
                // Actions 2 and 4 take the same add path. Other values skip it.
                if (protomsg.ucAction == 2 ||
                    protomsg.ucAction == 4)
                {
                    for (int i = 0; i < protomsg.setMembers.Count; i++)
                    {
                        MsgSchoolMember.ST_MEMBERINFO info = new MsgSchoolMember.ST_MEMBERINFO();

                        info.idMember = protomsg.setMembers[i].idMember;
                        // Name and mate arrive as bytes and are converted with GetUniStr.
                        info.szName = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szName);
                        info.szMate = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szMate);
                        // These casts narrow the wire values and keep only the low bits in C#'s
                        // default unchecked context. For example, a level of 300 cast to byte
                        // becomes 44.
                        info.ucLevel = (byte)protomsg.setMembers[i].ucLevel;
                        info.ucProfession = (byte)protomsg.setMembers[i].ucProfession;
                        info.ucBetrayalDays = (byte)protomsg.setMembers[i].ucBetrayalDays;
                        info.usPkValue = (ushort)protomsg.setMembers[i].usPkValue;
                        info.usRank = (ushort)protomsg.setMembers[i].usRank;
                        info.ucNobilityRank = (byte)protomsg.setMembers[i].ucNobilityRank;
                        info.ucRelation = (byte)protomsg.setMembers[i].ucRelation;
                        info.ucStatus = (byte)protomsg.setMembers[i].ucStatus;
                        info.ucMemberTitle = (byte)protomsg.setMembers[i].ucMemberTitle;
                        info.dwSynID_Rank = protomsg.setMembers[i].dwSynID_Rank;
                        info.dwLookFace = protomsg.setMembers[i].dwLookFace;
                        info.usStatus = (ushort)protomsg.setMembers[i].usStatus;
                        info.usBattleLev = (ushort)protomsg.setMembers[i].usBattleLev;
                        info.nJoinDate = protomsg.setMembers[i].nJoinDate;
                        info.usChallengePos = (ushort)protomsg.setMembers[i].usChallengePos;
                        // Any nonzero bBox value becomes true, and only zero becomes false.
                        info.bBox = (protomsg.setMembers[i].bBox != 0);
                        // A new record is built for each member, so memberData never shares one
                        // instance between entries.
                        gameManager.memberData.AddData(info);
                    }
                }

                // Action 3 is checked separately, after the add path. A message with action 3 only
                // reaches this loop.
                if (protomsg.ucAction == 3)
                {
                    for (int i = 0; i < protomsg.setMembers.Count; i++)
                    {
                        MsgSchoolMember.ST_MEMBERINFO info = new MsgSchoolMember.ST_MEMBERINFO();

                        // The copy is identical to the one above, including the narrowing casts.
                        // The full record is rebuilt for each member.
                        info.idMember = protomsg.setMembers[i].idMember;
                        info.szName = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szName);
                        info.szMate = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szMate);
                        info.ucLevel = (byte)protomsg.setMembers[i].ucLevel;
                        info.ucProfession = (byte)protomsg.setMembers[i].ucProfession;
                        info.ucBetrayalDays = (byte)protomsg.setMembers[i].ucBetrayalDays;
                        info.usPkValue = (ushort)protomsg.setMembers[i].usPkValue;
                        info.usRank = (ushort)protomsg.setMembers[i].usRank;
                        info.ucNobilityRank = (byte)protomsg.setMembers[i].ucNobilityRank;
                        info.ucRelation = (byte)protomsg.setMembers[i].ucRelation;
                        info.ucStatus = (byte)protomsg.setMembers[i].ucStatus;
                        info.ucMemberTitle = (byte)protomsg.setMembers[i].ucMemberTitle;
                        info.dwSynID_Rank = protomsg.setMembers[i].dwSynID_Rank;
                        info.dwLookFace = protomsg.setMembers[i].dwLookFace;
                        info.usStatus = (ushort)protomsg.setMembers[i].usStatus;
                        info.usBattleLev = (ushort)protomsg.setMembers[i].usBattleLev;
                        info.nJoinDate = protomsg.setMembers[i].nJoinDate;
                        info.usChallengePos = (ushort)protomsg.setMembers[i].usChallengePos;
                        info.bBox = (protomsg.setMembers[i].bBox != 0);
                        // Each rebuilt record is handed to UpdateOnlineFlag instead of AddData.
                        gameManager.memberData.UpdateOnlineFlag(info);
                    }
                }
            }
        }
        #region 数据发送


        #endregion
    }
}
