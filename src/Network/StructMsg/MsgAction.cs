/*
 * Builds and sends action messages to the game server and dispatches the server's action replies.
 * Each send method fills a new CppMsgMsgAction and hands it to the CppMsgSender singleton under
 * the game-server ACTION id. Several of them reuse fields such as idUser and idTarget to carry pet
 * ids or a page number. RegisterHandler must run before replies arrive, because it binds
 * HandleStructMsg to that same id. HandleStructMsg updates pet data held by GameManager and tells
 * the merge and pet package panels to refresh through MessageHelper broadcasts; the storage-lock
 * reply opens a password dialog whose result comes back through OnVertifyDepotPass.
 */
using System;
using System.Collections.Generic;
using GameLogic.LogicObj;
using Base.RemoteLog;
using CppInterface;
using MyGUI.CommonDlg;
using Network;
using UnityEngine;
namespace Network.StructMsg
{
	internal class MsgAction
	{
		/// <summary>
		/// Values are the usAction codes that are sent or matched. actionGetMagicSet and
		/// actionQueryCard have no explicit value, so each takes the previous member plus one: 9555
		/// and 9639. Several send methods below write the same codes as raw numbers instead of
		/// using these members.
		/// </summary>
		public enum actionType
		{
			COMMONACTION = 9527,
			actionEnterMap = 9541,
			actionGetItemSet = 9542,
			actionGetSynAttr = 9557,
			actionMessageQueryList = 9698,
			actionGetGoodFriend = 9543,
			actionGetWeaponSkillSet = 9554,
			actionGetMagicSet,
			actionQueryLeaveWord = 9561,
			actionQuerySynInfo = 9598,
			actionQuerySchoolMember = 9605,
			actionReqestLogout = 9629,
			actionQuerySkillSet = 9636,
			actionQueryPwdState = 9638,
			actionQueryCard,
			actionCheckCarryStatus = 9716,
			actionGetFamilyAttr = 9834,
			actionQuerySynTotemEudPorffer = 9841,
			actionQueryStrCheck = 9640,
			actionEudemonChartBest = 9765,
			actionOpenStorageLock = 9755,
			actionQueryRebuildCondition = 9756,
			actionQueryRebuildConditionGod = 9809,
			actionNpcRebuildEudGrow = 9742,
			actionGodEudRebuildMainGod = 9807,
			actionGodEudRebuildBeastSoul = 9810,
			actionQueryEudScore = 9744,
			actionQueryKernelEudGrowRate = 9890
		}
		/// <summary>
		/// Must be called once before any reply can be handled; it binds HandleStructMsg to the
		/// game-server ACTION id on the receiver's handler manager.
		/// </summary>
		public static void RegisterHandler()
		{
			CppMsgReceiver instance = MySingleton<CppMsgReceiver>.Instance;
			instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgMsgAction>((int)CppMsgId._CppMsg_GameServer_ACTION, new HandleMsgDelegate<CppMsg.CppMsgMsgAction>(MsgAction.HandleStructMsg));
		}
		/// <summary>
		/// General-purpose sender. The action code is cast from the enum, and direction, timestamp
		/// and target default to zero, so SendMsg(id, actionType.actionEnterMap) sends only the
		/// user id and action code.
		/// </summary>
		public static void SendMsg(uint playerid, MsgAction.actionType actionType, ushort undir = 0, uint dwTimeStamp = 0u, uint unIdTarget = 0u)
		{
			CppMsg.CppMsgMsgAction cppMsgMsgAction = new CppMsg.CppMsgMsgAction();
			cppMsgMsgAction.idUser = playerid;
			cppMsgMsgAction.usAction = (uint)actionType;
			cppMsgMsgAction.unDir = undir;
			cppMsgMsgAction.dwTimeStamp = dwTimeStamp;
			cppMsgMsgAction.idTarget = unIdTarget;
			MySingleton<CppMsgSender>.Instance.Send(cppMsgMsgAction, CppMsgId._CppMsg_GameServer_ACTION);
		}
		/// <summary>
		/// Asks for pet rebuild conditions at the given NPC. bGod selects code 9809 instead of
		/// 9756, and the reply returns to HandleStructMsg under the same code.
		/// </summary>
		public static void QueryRebuildCondition(uint idNpc, uint idUser, bool bGod)
		{
			CppMsg.CppMsgMsgAction cppMsgMsgAction = new CppMsg.CppMsgMsgAction();
			cppMsgMsgAction.idNpc = idNpc;
			cppMsgMsgAction.idUser = idUser;
			if (bGod)
			{
				cppMsgMsgAction.usAction = 9809u;
			}
			else
			{
				cppMsgMsgAction.usAction = 9756u;
			}
			MySingleton<CppMsgSender>.Instance.Send(cppMsgMsgAction, CppMsgId._CppMsg_GameServer_ACTION);
		}
		/// <summary>
		/// Both branches build the same message and differ only in the action code: 9807 for god
		/// and 9742 otherwise. The NPC id is fixed at 200, idUser carries the main pet id, idTarget
		/// carries the assistant pet, and usData2 is 1 when luck is used and 0 otherwise.
		/// </summary>
		public static void DisillusionEudemon(uint idMainPet, uint idAssistantPet, bool bGod, bool bUseLuck)
		{
			if (bGod)
			{
				CppMsg.CppMsgMsgAction cppMsgMsgAction = new CppMsg.CppMsgMsgAction();
				cppMsgMsgAction.idNpc = 200u;
				cppMsgMsgAction.idUser = idMainPet;
				cppMsgMsgAction.idTarget = idAssistantPet;
				cppMsgMsgAction.usAction = 9807u;
				if (bUseLuck)
				{
					cppMsgMsgAction.usData2 = 1u;
				}
				else
				{
					cppMsgMsgAction.usData2 = 0u;
				}
				MySingleton<CppMsgSender>.Instance.Send(cppMsgMsgAction, CppMsgId._CppMsg_GameServer_ACTION);
			}
			else
			{
				CppMsg.CppMsgMsgAction cppMsgMsgAction2 = new CppMsg.CppMsgMsgAction();
				cppMsgMsgAction2.idNpc = 200u;
				cppMsgMsgAction2.idUser = idMainPet;
				cppMsgMsgAction2.idTarget = idAssistantPet;
				cppMsgMsgAction2.usAction = 9742u;
				if (bUseLuck)
				{
					cppMsgMsgAction2.usData2 = 1u;
				}
				else
				{
					cppMsgMsgAction2.usData2 = 0u;
				}
				MySingleton<CppMsgSender>.Instance.Send(cppMsgMsgAction2, CppMsgId._CppMsg_GameServer_ACTION);
			}
		}
		/// <summary>
		/// Same layout as DisillusionEudemon, but with action 9810 and no luck flag; its reply
		/// triggers the beast-soul refresh in HandleStructMsg.
		/// </summary>
		public static void BeastEudemon(uint idMainPet, uint idAssistantPet)
		{
			CppMsg.CppMsgMsgAction cppMsgMsgAction = new CppMsg.CppMsgMsgAction();
			cppMsgMsgAction.idNpc = 200u;
			cppMsgMsgAction.idUser = idMainPet;
			cppMsgMsgAction.idTarget = idAssistantPet;
			cppMsgMsgAction.usAction = 9810u;
			MySingleton<CppMsgSender>.Instance.Send(cppMsgMsgAction, CppMsgId._CppMsg_GameServer_ACTION);
		}
		/// <summary>
		/// Requests one page of the message query list (9698). The page number is widened into
		/// idTarget, while idUser and dwTimeStamp are fixed at 1 instead of the hero's values.
		/// </summary>
		public static void RequirePigeon(ushort page)
		{
			CppMsg.CppMsgMsgAction cppMsgMsgAction = new CppMsg.CppMsgMsgAction();
			cppMsgMsgAction.idUser = 1u;
			cppMsgMsgAction.usAction = 9698u;
			cppMsgMsgAction.idTarget = page;
			cppMsgMsgAction.dwTimeStamp = 1u;
			MySingleton<CppMsgSender>.Instance.Send(cppMsgMsgAction, CppMsgId._CppMsg_GameServer_ACTION);
		}
		public static void RequestLogout(uint playerid)
		{
			CppMsg.CppMsgMsgAction cppMsgMsgAction = new CppMsg.CppMsgMsgAction();
			cppMsgMsgAction.idUser = playerid;
			cppMsgMsgAction.usAction = 9629u;
			MySingleton<CppMsgSender>.Instance.Send(cppMsgMsgAction, CppMsgId._CppMsg_GameServer_ACTION);
		}
		/// <summary>
		/// Callback for the storage password dialog opened by the 9755 reply. Only an Ok result
		/// does anything: empty or null text shows message 30169 and sends nothing, and any other
		/// text goes to MsgName.VertifyDepotPass. Every other result is ignored.
		/// </summary>
		private static void OnVertifyDepotPass(GuiCommonDlg.EnumCommonDlgResult enumResult, string strText)
		{
			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
			{
				if (string.IsNullOrEmpty(strText))
				{
					ND.ADD_MSG(30169u, new object[0]);
				}
				else
				{
					MsgName.VertifyDepotPass(strText);
				}
			}
		}
		/// <summary>
		/// Any usAction other than 9765, 9755, 9756, 9809, 9742, 9807 and 9810 is only logged, and only
		/// during login.
		/// </summary>
		private static void HandleStructMsg(CppMsg.CppMsgMsgAction msg)
		{
			// Login-time tracing stops once MsgUserInfo clears IsDoingLoginGame.
			if (Singleton<GameManager>.Instance.IsDoingLoginGame)
			{
				Singleton<GameLoginLog>.Instance.AddLogInfo("/MsgAction " + msg.usAction + "/");
			}
			GameManager instance = Singleton<GameManager>.Instance;
			if (msg.usAction == 9765u)
			{
				// Reply 9765 carries the pet item id in idNpc and its rank position in unPosY. If
				// the pet package or the item is missing, the method ends with no update and no
				// broadcast.
				ItemContainer itemContainer = instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
				if (itemContainer != null)
				{
					Item itemById = itemContainer.GetItemById(msg.idNpc);
					if (itemById != null)
					{
						uint dynamicRank = 0u;
						// Buckets the position into rank 1 to 6 using upper bounds 1, 5, 20, 100
						// and 120. For example, unPosY 0 or 1 gives 1, 3 gives 2, 50 gives 4 and
						// 121 gives 6.
						if (msg.unPosY <= 1u)
						{
							dynamicRank = 1u;
						}
						else if (msg.unPosY <= 5u)
						{
							dynamicRank = 2u;
						}
						else if (msg.unPosY <= 20u)
						{
							dynamicRank = 3u;
						}
						else if (msg.unPosY <= 100u)
						{
							dynamicRank = 4u;
						}
						else if (msg.unPosY <= 120u)
						{
							dynamicRank = 5u;
						}
						else
						{
							dynamicRank = 6u;
						}
						itemById.DynamicRank = dynamicRank;
						MonsterMergeDlg.NoticeInfo noticeInfo = default(MonsterMergeDlg.NoticeInfo);
						noticeInfo.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
						// Both the merge dialog and the pet package panel are told to refresh
						// their pet package view once the rank is stored.
						MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, noticeInfo);
						GameMonsterPackageMain.NoticeInfo noticeInfo2 = default(GameMonsterPackageMain.NoticeInfo);
						noticeInfo2.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
						MessageHelper.Broadcast<GameMonsterPackageMain.NoticeInfo>(MessageName.MonsterPackage, noticeInfo2);
						return;
					}
				}
			}
			else
			{
				if (msg.usAction == 9755u)
				{
					// Opens an input dialog for the storage password; the entered text is handled
					// later in OnVertifyDepotPass, not here.
					GuiCommonDlg.Instance.dlgInputOkCancel.ShowMsg(ND.GET_STR(30136u), new GuiCommonDlg.CommonDlgCallBackEx(MsgAction.OnVertifyDepotPass), ND.GET_STR(10077u), ND.GET_STR(30066u), ND.GET_STR(30067u));
					return;
				}
				if (msg.usAction == 9756u || msg.usAction == 9809u)
				{
					// 重造条件依次为等级、评分、忠诚、属性、成长(幻兽另有神级、神级成长、总成长), 按序放在各数据字段
					bool bGod = msg.usAction == 9809u;
					// GetRange keeps only the leading values that the god or normal condition
					// count calls for, so the two replies can use different numbers of the seven
					// packed fields.
					List<long> vecCondition = new List<long> { msg.unPosX, msg.unPosY, msg.unDir, msg.idTarget, msg.dwData, msg.iData, msg.usData2 };
					instance.petMgr.SetRebuildCondition(vecCondition.GetRange(0, bGod ? (int)PetMgr.eSRCGod.SRC_TOTALNUM_GOD : (int)PetMgr.eSRC.SRC_TOTALNUM), bGod);
					MonsterMergeDlg.NoticeInfo noticeInfo = default(MonsterMergeDlg.NoticeInfo);
					noticeInfo.nType = MonsterMergeDlg.FlushType.Flush_RebuildCondition;
					MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, noticeInfo);
					return;
				}
				if (msg.usAction == 9742u)
				{
					MonsterMergeDlg.NoticeInfo noticeInfo = default(MonsterMergeDlg.NoticeInfo);
					noticeInfo.nType = MonsterMergeDlg.FlushType.FLush_RebuildEudGrow;
					// The result value in dwData is passed to the merge dialog as nData; the god
					// variant below does the same.
					noticeInfo.nData = (int)msg.dwData;
					MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, noticeInfo);
					return;
				}
				if (msg.usAction == 9807u)
				{
					MonsterMergeDlg.NoticeInfo noticeInfo = default(MonsterMergeDlg.NoticeInfo);
					noticeInfo.nType = MonsterMergeDlg.FlushType.FLush_RebuildEudGrowGod;
					noticeInfo.nData = (int)msg.dwData;
					MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, noticeInfo);
					return;
				}
				if (msg.usAction == 9810u)
				{
					MonsterMergeDlg.NoticeInfo noticeInfo = default(MonsterMergeDlg.NoticeInfo);
					noticeInfo.nType = MonsterMergeDlg.FlushType.FLush_RebuildEudBeastSoul;
					MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, noticeInfo);
					return;
				}
			}
		}
	}
}
