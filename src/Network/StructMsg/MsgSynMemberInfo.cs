/*
 * Queries and receives member details by name. SendQuery converts the name to GB encoding and
 * sends it under the member-info id. The handler copies the reply's fields into a SynMemberInfo,
 * narrowing numeric ones and decoding strings, and hands it to the game manager's member data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CppInterface;
using GameLogic;



namespace Network.StructMsg
{
    public class MsgSynMemberInfo
    {
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgSynMemberInfo>((int)CppMsgId._CppMsg_GameServer_SYNMEMBERINFO, HandleStructMsg);
        }

        public static void SendQuery(string name)
        {
            // Names of 16 or more characters are dropped without sending or raising any error.
            if (name.Length >= 16)
            {
                return;
            }
            System.Text.Encoding encoding = System.Text.Encoding.Default;

            CppMsg.CppMsgSynMemberInfo msg = new CppMsg.CppMsgSynMemberInfo();
            msg.szName = StringEncodingConvert.ConvertToGb(name);
            MySingleton<CppMsgSender>.Instance.Send(msg, CppMsgId._CppMsg_GameServer_SYNMEMBERINFO);

            
        }

        private static void HandleStructMsg(CppMsg.CppMsgSynMemberInfo protomsg)
        {

            GameLogic.LogicObj.SynMemberInfo v = new GameLogic.LogicObj.SynMemberInfo();

            v.dwLookFace = protomsg.dwLookFace;
            // The byte and short casts keep only the low bits, so a value such as 300 becomes 44
            // as a byte.
            v.nEudProfferSort = (byte)protomsg.nEudProfferSort;
            v.nStatus = protomsg.nStatus;
            v.nTotalProfferSort = (byte)protomsg.nTotalProfferSort;
            v.sPk = (short)protomsg.sPk;
            v.szMate = StringEncodingConvert.GetUniStr(protomsg.szMate);
            v.szName = StringEncodingConvert.GetUniStr(protomsg.szName);
            v.ucLevel = (byte)protomsg.ucLevel;
            v.ucNobilityRank = (byte)protomsg.ucNobilityRank;
            v.ucProfession = (byte)protomsg.ucProfession;
            v.usChallengePos = (ushort)protomsg.usChallengePos;
            v.usRank = (ushort)protomsg.usRank;

            // The filled object is passed on whole; how it is stored is up to synMemberData.
            Singleton<GameManager>.Instance.synMemberData.SetSynMemberInfoTo(v);
           
        }
    }
}
