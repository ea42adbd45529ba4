/*
 * Sends chat messages to the game server and routes incoming talk messages by the channel value in
 * unTxtAttribute. SendMsg validates the text, packs sender, receiver, an unused third slot and
 * content into szBufs, and sends them; HandleStructMsg reads the same four slots back by index.
 * Depending on the channel, an incoming message reports a login failure, becomes a ChatHistoryItem
 * stored in GameDataPool's chat history and passed to ChatLogic, or is rebroadcast to other
 * listeners through MessageHelper. RegisterHandler must run first to bind the handler to the TALK
 * id.
 */
using System;
using Base;
using Base.RemoteLog;
using CppInterface;
using CppMsg;
using Network;
using UnityEngine;

namespace Network.StructMsg
{
	internal class MsgTalk
	{
		/// <summary>
		/// Result codes returned by SendMsg; only Sucess means the message was actually sent.
		/// </summary>
		public enum SendMsgError
		{
			Sucess,
			MsgLenError,
			invalidCharError,
			MsgNone,
			PrivateChannelNoRecvName,
			TalkToOneself
		}

		public static void RegisterHandler()
		{
			CppMsgReceiver instance = MySingleton<CppMsgReceiver>.Instance;
			instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgTalk>((int)CppMsgId._CppMsg_GameServer_TALK, new HandleMsgDelegate<CppMsg.CppMsgTalk>(MsgTalk.HandleStructMsg));
		}

		/// <summary>
		/// Checks run in a fixed order and the first failure is returned: empty content, then
		/// channel 2001 without a receiver, then channel 2001 addressed to the hero's own name. The
		/// length and bracket checks come after the message is built but before it is sent, so a
		/// message that fails them is never sent.
		/// </summary>
		public static MsgTalk.SendMsgError SendMsg(ushort channel, string sendName, string recName, string content)
		{
			if (string.IsNullOrEmpty(content))
			{
				return MsgTalk.SendMsgError.MsgNone;
			}
			if (channel == 2001 && string.IsNullOrEmpty(recName))
			{
				return MsgTalk.SendMsgError.PrivateChannelNoRecvName;
			}
			if (channel == 2001 && recName == Singleton<GameManager>.Instance.heroDataPool.HeroName)
			{
				return MsgTalk.SendMsgError.TalkToOneself;
			}
			CppMsg.CppMsgTalk cppMsgTalk = new CppMsg.CppMsgTalk();
			cppMsgTalk.unTxtAttribute = channel;
			// Sets one style bit while keeping any bits already set.
			cppMsgTalk.unTxtStyle |= 64u;
			cppMsgTalk.dwTime = (uint)DateTimeEx.GetCreatetime();
			cppMsgTalk.szBufs.Add(StringEncodingConvert.ConvertToGb(sendName));
			if (string.IsNullOrEmpty(recName))
			{
				// The default receiver name applies only to channels other than 2001, because
				// channel 2001 has already returned when recName is empty.
				recName = "大家";
			}
			cppMsgTalk.szBufs.Add(StringEncodingConvert.ConvertToGb(recName));
			cppMsgTalk.szBufs.Add(StringEncodingConvert.ConvertToGb(""));
			cppMsgTalk.szBufs.Add(StringEncodingConvert.ConvertToGb(content));
			// The limit counts GB2312 bytes, not characters. A Chinese character takes two bytes,
			// so 51 Chinese characters (102 bytes) fail while 100 ASCII characters pass.
			byte[] bytes = System.Text.Encoding.GetEncoding("GB2312").GetBytes(content);
			int num = bytes.Length;
			if (num > 100)
			{
				LogModule.LogDebug("sendMsg length than 100 byte", new object[0]);
				return MsgTalk.SendMsgError.MsgLenError;
			}
			if (content.IndexOf("[") != -1 || content.IndexOf("]") != -1)
			{
				LogModule.LogDebug("sendMsg contain invalid string", new object[0]);
				return MsgTalk.SendMsgError.invalidCharError;
			}
			MySingleton<CppMsgSender>.Instance.Send(cppMsgTalk, CppMsgId._CppMsg_GameServer_TALK);
			// Only channel 2001 messages that were actually sent are remembered in ChatLogic as
			// the last target and text.
			if (channel == 2001)
			{
				ChatLogic.Instance.LastTalkTarget = recName;
				ChatLogic.Instance.LasttTalkMsg = content;
			}
			return MsgTalk.SendMsgError.Sucess;
		}

		private static void HandleStructMsg(CppMsg.CppMsgTalk msg)
		{
			// A missing slot is passed as null, so a message with fewer than four buffers is still
			// processed. uniStr is the sender, uniStr2 the receiver, uniStr4 the content, and
			// uniStr3 is read as a time string on channel 2110.
			string uniStr = StringEncodingConvert.GetUniStr((msg.szBufs.Count > 0) ? msg.szBufs[0] : null);
			string uniStr2 = StringEncodingConvert.GetUniStr((msg.szBufs.Count > 1) ? msg.szBufs[1] : null);
			string uniStr3 = StringEncodingConvert.GetUniStr((msg.szBufs.Count > 2) ? msg.szBufs[2] : null);
			string uniStr4 = StringEncodingConvert.GetUniStr((msg.szBufs.Count > 3) ? msg.szBufs[3] : null);
			if (Singleton<GameManager>.Instance.IsDoingLoginGame)
			{
				Singleton<GameLoginLog>.Instance.AddLogInfo(string.Concat(new object[]
				{
					"/MsgTalk ",
					msg.unTxtAttribute,
					" ",
					uniStr4,
					"/"
				}));
			}
			// On 2101 the content is a status word. Anything other than ANSWER_OK or
			// LOGIN_ROLE_SELECT is reported as a login failure, with that word as the reason.
			if (msg.unTxtAttribute == 2101u)
			{
				if (uniStr4 != "ANSWER_OK" && uniStr4 != "LOGIN_ROLE_SELECT")
				{
					MessageHelper.Broadcast<string, string>(MessageName.LoginGameServerFail, uniStr4, "");
					return;
				}
				return;
			}
			else
			{
				if (msg.unTxtAttribute == 2115u)
				{
					// Only these four reasons are reported, and any other reason is dropped. For
					// ip, dwWordsColor holds the address as a uint, which is turned into region
					// text and passed as the second argument.
					if (uniStr4 == "ip" || uniStr4 == "chgpwd" || uniStr4 == "freeze" || uniStr4 == "susKickOut")
					{
						string text = "";
						if (uniStr4 == "ip")
						{
							uint undir = msg.dwWordsColor;
							text = IpTranslate.GetIpRegion(IpTranslate.TranUintToIp(undir));
						}
						MessageHelper.Broadcast<string, string>(MessageName.LoginGameServerFail, uniStr4, text);
					}
					return;
				}
				if (msg.unTxtAttribute == 2017u)
				{
					ChatHistoryItem chatHistoryItem = new ChatHistoryItem();
					chatHistoryItem.AccountPlayerName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
					chatHistoryItem.ChannelType = ChatLogic.ChannelType.World;
					chatHistoryItem.SenderName = uniStr;
					chatHistoryItem.TimeTick = msg.dwTime;
					// A time below 10000 is treated as unset and replaced with the local current
					// time.
					if (chatHistoryItem.TimeTick < 10000u)
					{
						chatHistoryItem.TimeTick = (uint)DateTimeEx.GetCreatetime();
					}
					try
					{
						// Expects a two-character prefix, then the sender id, then ]> and the
						// text. For "<[42]>hi", IndexOf gives 4, the id is Substring(2, 2) = "42"
						// and the text is "hi". If the marker is missing or the id is not a
						// number, the error is logged and the item is still stored without a
						// sender id or parsed text.
						int num = uniStr4.IndexOf("]>");
						chatHistoryItem.SenderGuid = Convert.ToUInt64(uniStr4.Substring(2, num - 2));
						chatHistoryItem.ParseText(uniStr4.Substring(num + 2));
					}
					catch (Exception ex)
					{
						LogModule.Error("HandleStructMsg MsgTalk, 1 Except:{0}", new object[]
						{
							ex.Message
						});
					}
					GameDataPool.Instance.chatHistory.AddChatHistoryItem(chatHistoryItem);
					MessageHelper.Broadcast(MessageName.UI_RecvPigeonMsg);
					MessageHelper.Broadcast(MessageName.RefreshPegionPanelAtMainPanel);
				}
				// Each of these channels is mapped to a client channel type by
				// ChatLogic.GetClientChannelBySvrChannel before the item is stored.
				if (msg.unTxtAttribute == 2001u || msg.unTxtAttribute == 2009u || msg.unTxtAttribute == 2004u || msg.unTxtAttribute == 2005u || msg.unTxtAttribute == 2110u)
				{
					ChatHistoryItem chatHistoryItem = new ChatHistoryItem();
					chatHistoryItem.AccountPlayerName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
					if (msg.unTxtAttribute == 2110u)
					{
						chatHistoryItem.TimeTick = (uint)DateTimeEx.GetCreatTime_Format1(uniStr3);
						chatHistoryItem.IsOffLineMsg = true;
						DateTimeEx.GetTime(chatHistoryItem.TimeTick);
						// uniStr3 is read as digit pairs at offsets 4, 6, 8 and 10, formatted as
						// NN-NN NN:NN and appended to the content, and then an
						// actionQueryLeaveWord request is sent. If the string is too short or not
						// numeric, the error is logged and neither the suffix nor the request
						// happens.
						try
						{
							int num2 = Convert.ToInt32(uniStr3.Substring(4, 2));
							int num3 = Convert.ToInt32(uniStr3.Substring(6, 2));
							int num4 = Convert.ToInt32(uniStr3.Substring(8, 2));
							int num5 = Convert.ToInt32(uniStr3.Substring(10, 2));
							uniStr4 += string.Format("【留言信息{0:00}-{1:00}\u3000{2:00}:{3:00}】", new object[]
							{
								num2,
								num3,
								num4,
								num5
							});
							MsgAction.SendMsg((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, MsgAction.actionType.actionQueryLeaveWord, 0, 0u, 0u);
						}
						catch (Exception ex2)
						{
							LogModule.Error("HandleStructMsg MsgTalk, 2 Except:{0}", new object[]
							{
								ex2.Message
							});
						}
					}
					chatHistoryItem.ChannelType = ChatLogic.GetClientChannelBySvrChannel((ServerChatChannelType)msg.unTxtAttribute);
					chatHistoryItem.SenderName = uniStr;
					// LookFace stores the raw value plus 10000, while the UpdateLookFace broadcast
					// below sends the raw dwLookFace.
					chatHistoryItem.LookFace = msg.dwLookFace + 10000u;
					chatHistoryItem.ReceiverName = uniStr2;
					chatHistoryItem.TimeTick = msg.dwTime;
					if (chatHistoryItem.TimeTick < 10000u)
					{
						chatHistoryItem.TimeTick = (uint)DateTimeEx.GetCreatetime();
					}
					chatHistoryItem.ParseText(uniStr4);
					GameDataPool.Instance.chatHistory.AddChatHistoryItem(chatHistoryItem);
					// System-channel messages also show a tip with the parsed text.
					if (chatHistoryItem.ChannelType == ChatLogic.ChannelType.System)
					{
						Singleton<GameManager>.Instance.SysTalkShowTip(chatHistoryItem.ContentText);
					}
					ChatLogic.Instance.RecChatMsg(chatHistoryItem);
					MessageHelper.Broadcast(MessageName.RefreshChatPanelAtMainPanel);
					// Look-face updates are broadcast only for senders other than the hero.
					if (!Singleton<GameManager>.Instance.heroDataPool.HeroName.Equals(chatHistoryItem.SenderName))
					{
						MessageHelper.Broadcast<string, uint>(MessageName.UpdateLookFace, chatHistoryItem.SenderName, msg.dwLookFace);
					}
					_ = Singleton<GameManager>.Instance.synMemberData.ListSynMember;
				}
				if (msg.unTxtAttribute == 2114u || msg.unTxtAttribute == 2111u)
				{
					MessageHelper.Broadcast<string>(MessageName.SyndicateAnnounceMessageReceived, uniStr4);
				}
				// These channels show the content directly through ND.ADD_MSG without storing it
				// in chat history.
				if (msg.unTxtAttribute == 2112u || msg.unTxtAttribute == 2024u)
				{
					ND.ADD_MSG(uniStr4, new object[0]);
				}
				return;
			}
		}
	}
}
