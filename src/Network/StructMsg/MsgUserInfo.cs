/*
 * Handles the user info message that ends game login. The handler clears the login flag and log,
 * closes the wait dialog, copies the hero's name, id, mate, money, package sizes and look fields
 * into GameManager's hero data, and records the login against the last selected server entry. It
 * then sends actionEnterMap through MsgAction and calls OnLoginGameSucc. HeroUserId must be set
 * before that send because the send reads it. RegisterHandler must run first so the message
 * reaches this handler.
 */
using System;
using Base;
using Base.RemoteLog;
using CppInterface;
using MyGUI.CommonDlg;
using Network;
using UnityEngine;

namespace Network.StructMsg
{
	public class MsgUserInfo
	{
		public static void RegisterHandler()
		{
			CppMsgReceiver instance = MySingleton<CppMsgReceiver>.Instance;
			instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgUserInfo>((int)CppMsgId._CppMsg_GameServer_USERINFO, new HandleMsgDelegate<CppMsg.CppMsgUserInfo>(MsgUserInfo.HandleStructMsg));
		}

		private static void HandleStructMsg(CppMsg.CppMsgUserInfo msg)
		{
			// Clearing this flag stops the login-time tracing in the action and talk handlers.
			Singleton<GameManager>.Instance.IsDoingLoginGame = false;
			Singleton<GameLoginLog>.Instance.ClearLogInfo();
			GuiCommonDlg.Instance.dlgWait.Close(false);
			Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo = msg;
			// Name and mate come from the first two buffers and fall back to empty when absent;
			// the name must be set before AddLoginRecord reads it below.
			Singleton<GameManager>.Instance.heroDataPool.HeroName = ((msg.szBufss.Count > 0) ? StringEncodingConvert.GetUniStr(msg.szBufss[0]) : "");
			Singleton<GameManager>.Instance.heroDataPool.HeroUserId = msg.id;
			Singleton<GameManager>.Instance.heroDataPool.HeroMate = ((msg.szBufss.Count > 1) ? StringEncodingConvert.GetUniStr(msg.szBufss[1]) : "");
			// Server version, name and section come from lastServerScrollerData, the entry
			// selected before login, and the record is stamped with the current UTC time.
			Singleton<GameManager>.Instance.serverListData.currentVersionID = Singleton<GameManager>.Instance.lastServerScrollerData.versionID;
			Singleton<GameManager>.Instance.serverListData.AddLoginRecord(Singleton<GameManager>.Instance.lastServerScrollerData.name, msg.dwLookFace, Singleton<GameManager>.Instance.lastServerScrollerData.showname, Singleton<GameManager>.Instance.heroDataPool.HeroName, Singleton<GameManager>.Instance.lastServerScrollerData.versionID, Singleton<GameManager>.Instance.lastServerScrollerData.sectionID, TimeStamp.GetUtcNowTimeStamp());
			Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucEudemonPackSize, ItemContainer.Type.PACKAGE_PET);
			Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucOpenUserPackageSize, ItemContainer.Type.PACKAGE_BAG);
			Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucOpenTaskPackageNum, ItemContainer.Type.PACKAGE_TASK);
			Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucOpenMaterialPackageNum, ItemContainer.Type.PACKAGE_MATERIAL);
			Singleton<GameManager>.Instance.heroDataPool.m_idSoulEud = msg.idSoulEud;
			Singleton<GameManager>.Instance.heroDataPool.m_Money = msg.dwMoney;
			Singleton<GameManager>.Instance.heroDataPool.m_EMoney = msg.dwEmoney;
			Singleton<GameManager>.Instance.heroDataPool.m_TokenMoney = msg.dwTokenEmoney;
			// Face, sex and transform are all unpacked from the single dwLookFace value by ND
			// helpers.
			Singleton<GameManager>.Instance.heroDataPool.m_nFace = ND.GetFaceField(msg.dwLookFace);
			Singleton<GameManager>.Instance.heroDataPool.m_nSex = ND.GetSexField(msg.dwLookFace);
			Singleton<GameManager>.Instance.heroDataPool.m_nTransform = ND.GetTransformLookField(msg.dwLookFace);
			// Any nonzero god level marks the hero as god.
			Singleton<GameManager>.Instance.heroDataPool.m_bGod = (msg.ucGodLevel != 0u);
			Singleton<GameManager>.Instance.heroDataPool.m_nGodLev = msg.ucGodLevel;
			Singleton<GameManager>.Instance.heroDataPool.m_nForce = msg.usForce;
			Singleton<GameManager>.Instance.heroDataPool.SetEudBroodPackSize(msg.ucEudBroodPackSize);
			Singleton<GameManager>.Instance.heroDataPool.GetSystemTimeOff(true);
			MsgAction.SendMsg((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, MsgAction.actionType.actionEnterMap, 0, 0u, 0u);
			Singleton<GameManager>.Instance.OnLoginGameSucc();
		}
	}
}
