/*
 * Applies server attribute updates for the local hero. The handler acts only when the message's
 * idUser is nonzero and equals the hero's id. It then walks dwAttributeNum entries and, by the
 * type code read as eUSERATTRIB, writes level, money, emoney, token emoney or the pet package size
 * into heroDataPool.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using CppInterface;
using GameLogic;

namespace Network.StructMsg
{
    public class MsgUserAttrib
    {
        /// <summary>
        /// Values are the server's attribute type codes; only these five are handled, and codes
        /// absent here fall through the switch untouched.
        /// </summary>
        public enum eUSERATTRIB
        {
            _USERATTRIB_MONEY = 4,                  ///< 拥有金钱数                _USERATTRIB_MONEY
            _USERATTRIB_LEV = 13,
            _USERATTRIB_EMONEY = 46,                  ///< 拥有元宝数                _USERATTRIB_EMONEY
            _USERATTRIB_TOKEN_EMONEY = 64,			 //!< 玩家此时总共有的元宝数 因为角色身上的元宝加血护符里的元宝
            _USERATTRIB_EUDEMON_PACKAGE_SIZE = 73,
        };
        
        public static void RegisterHandler()
        {            
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgUserAttrib>((int)CppMsgId._CppMsg_GameServer_USERATTRIB, HandleStructMsg);        
        }

        public static void SendMsg()
        {
        }

        private static void HandleStructMsg(CppMsg.CppMsgUserAttrib msg)
        {
            GameManager gm = Singleton<GameManager>.Instance;

            //广播匹配       
            if(Singleton<GameManager>.Instance.heroDataPool.HeroUserId == msg.idUser && msg.idUser != 0)
            {
                // The count comes from dwAttributeNum; entries past that count in aUserAttrib are
                // not read.
                for(int i = 0; i < msg.dwAttributeNum; ++i)
                {
                    // No default case: other type codes are ignored, so a type 20 entry changes
                    // nothing.
                    switch((MsgUserAttrib.eUSERATTRIB)msg.aUserAttrib[i].dwType)
                    {
                        case MsgUserAttrib.eUSERATTRIB._USERATTRIB_LEV:
                            {
                                Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucLevel = msg.aUserAttrib[i].dwData;
                                break;
                            }
                        case MsgUserAttrib.eUSERATTRIB._USERATTRIB_MONEY:
                            {
                                Singleton<GameManager>.Instance.heroDataPool.m_Money = msg.aUserAttrib[i].dwData;
                                break;
                            }
                        case MsgUserAttrib.eUSERATTRIB._USERATTRIB_EMONEY:
                            {
                                Singleton<GameManager>.Instance.heroDataPool.m_EMoney = msg.aUserAttrib[i].dwData;  
                                break;
                            }
                        case MsgUserAttrib.eUSERATTRIB._USERATTRIB_TOKEN_EMONEY:
                            {
                                Singleton<GameManager>.Instance.heroDataPool.m_TokenMoney = msg.aUserAttrib[i].dwData;
                                break;
                            }
                        case MsgUserAttrib.eUSERATTRIB._USERATTRIB_EUDEMON_PACKAGE_SIZE:
                            {
                                if(gm.heroDataPool.HeroUserId == msg.idUser)
                                {
                                    // The pet package size goes through SetOpenPackageSize with
                                    // PACKAGE_PET rather than a direct field write; the inner id
                                    // check repeats the outer one and always holds here.
                                    Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.aUserAttrib[i].dwData, ItemContainer.Type.PACKAGE_PET);
                                }                                  
                                break;
                            }
                    }
                }
            }
        }
    }
}
