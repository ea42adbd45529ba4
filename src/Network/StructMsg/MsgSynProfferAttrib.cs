/*
 * Applies a server batch of proffer attribute updates to the hero. Each entry's type code selects
 * one of six nProffer fields on heroAttribute, which takes the entry's value. After the whole
 * batch, SynProfferAttribReceived is broadcast so listeners can read the updated values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CppInterface;
using GameLogic;


namespace Network.StructMsg
{
    public class MsgSynProfferAttrib
    {
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgSynProfferAttrib>((int)CppMsgId._CppMsg_GameServer_SYNPROFFERATTRIB, HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgSynProfferAttrib msg)
        {
            GameManager gm = Singleton<GameManager>.Instance;

            // Entries are applied in order, so if one type appears twice the later value wins; an
            // empty set changes nothing but still triggers the broadcast.
            for (int i = 0; i < msg.setProfferAttribs.Count; ++i)
            {                
                CppMsg.CppMsgST_SYNPROFFERATTRIB init = msg.setProfferAttribs[i];
                // Type codes 2 to 7 map to battle, money, euduation, eudemon, emoney and build;
                // any other code, including 0 and 1, is skipped silently.
                if (init.usAttributeType == 2u)
                {
                    gm.heroAttribute.nProfferBattle = init.nAttributeData;
                }
                else if (init.usAttributeType == 3u)
                {
                    gm.heroAttribute.nProfferMoney = init.nAttributeData;
                }
                else if (init.usAttributeType == 4u)
                {
                    gm.heroAttribute.nProfferEuduation = init.nAttributeData;
                }
                else if (init.usAttributeType == 5u)
                {
                    gm.heroAttribute.nProfferEudemon = init.nAttributeData;
                }
                else if (init.usAttributeType == 6u)
                {
                    gm.heroAttribute.nProfferEmoney = init.nAttributeData;
                }
                else if (init.usAttributeType == 7u)
                {
                    gm.heroAttribute.nProfferBuild = init.nAttributeData;
                }
            }

            

            //广播事件
            MessageHelper.Broadcast(MessageName.SynProfferAttribReceived);
        }
    }
}
