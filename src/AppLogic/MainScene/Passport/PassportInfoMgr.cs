/*
 * Keeps the current box account's passport records in memory, refreshes them from the native side
 * and caches them per account in an XML file. ReqPassportInfo sends the request, and the reply
 * arrives in ReflashPassportInfo, which Init registers. ReflashPassportInfo replaces the list
 * through SetInfos, which writes it to disk, and then broadcasts PassportInfoHadReflash. Each
 * record is stored as its protobuf bytes packed into a UTF-16 string, and LoadInfoFromFile
 * reverses that packing. SerializeInfo and DeserializeInfo reuse one memory stream and one byte
 * buffer across calls.
 */
using System;
using System.Collections.Generic;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using Base;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;
using Network;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.Passport
{
    public class PassportInfoMgr : Singleton<PassportInfoMgr>
    {
        /// <summary>
        /// Records stay in the order they were received or loaded; every lookup scans from the
        /// front and returns the first match.
        /// </summary>
        private readonly List<CppMsgPassportInfo> m_PassportInfos = new List<CppMsgPassportInfo>();

        private const string kSFileName = "PassportInfo.xml";
        private const string kSRootTag = "PassportInfo";
        private const string kSCountTag = "Count";

        /// <summary>
        /// Child tag names inside each item tag; the item tag itself is named by the record's index
        /// in the list ("0", "1", ...).
        /// </summary>
        private const string kSItemSizeTag = "Size";
        private const string kSItemContentTag = "Content";

        /// <summary>
        /// Box account whose file was last loaded; LoadInfoFromFile re-reads the file only when the
        /// current account differs from this one.
        /// </summary>
        private string m_SCurrPassportOwner = string.Empty;
        /// <summary>
        /// Scratch buffer for SerializeInfo, starting at 128 bytes; it grows when a record needs
        /// more room and never shrinks.
        /// </summary>
        private byte[] m_ArrBufBytes = new byte[128];
        private readonly AOTDataConfig m_AotDataConfig = new AOTDataConfig();
        private readonly System.IO.MemoryStream m_MemoryStream = new System.IO.MemoryStream();

        /// <summary>
        /// Set by ReqPassportInfo so the reply handler knows whether it has a wait dialog to close.
        /// </summary>
        private bool m_BShowWaiting;
        /// <summary>
        /// Time.time of the last request actually sent; it stays 0 until the first one.
        /// </summary>
        private float m_FLastFlashTime;
        /// <summary>
        /// Set when a request is throttled, so that OnUpdate still broadcasts the refresh notice on
        /// the next frame.
        /// </summary>
        private bool m_BBroadcastNextFrame;

        /// <summary>
        /// Fallback for HavePassportInfoOnServer when the list is empty; every server refresh
        /// clears it.
        /// </summary>
        private bool m_BHavePassportInfoOnServer;

        /// <summary>
        /// Must run before any refresh or default-change reply can be handled, because it registers
        /// both message handlers.
        /// </summary>
        public void Init()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgPassportInfoList>((int)CppMsgId.ReflashPassportInfo, ReflashPassportInfo);

            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.ChangeDefaultPassportResult, OnChangeDefaultPassportResult);
        }

        /// <summary>
        /// Runs once per frame and sends the broadcast deferred by a throttled request, one time
        /// only.
        /// </summary>
        public void OnUpdate()
        {
            if (m_BBroadcastNextFrame)
            {
                MessageHelper.Broadcast(MessageName.PassportInfoHadReflash);
                m_BBroadcastNextFrame = false;
            }
        }

        // 向服务器请求行通行证信息，
        public void ReqPassportInfo(bool bShowWaiting = false)
        {
            // A request less than one second after the last sent one is not sent; listeners are
            // told to re-read the existing list instead. The 0.001 test lets the first call
            // through. Example: last send at 10.0, a call at 10.6 is throttled, a call at 11.2 is
            // sent.
            if (m_FLastFlashTime > 0.001 && Time.time - m_FLastFlashTime < 1)
            {
                m_BBroadcastNextFrame = true;
                return;
            }
            // The request goes to the native side as a GUI command, and the answer comes back
            // later through ReflashPassportInfo.
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_PassportListDlg, EnumGuiEventType.Command, new string[] { "ReqPassportInfo" });
            m_FLastFlashTime = Time.time;
            m_BShowWaiting = bShowWaiting;
            if (m_BShowWaiting)
            {
                GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10060), 
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012));
            }
        }

        // 刷新通行证信息
        private void ReflashPassportInfo(CppMsgPassportInfoList msg)
        {
            if (m_BShowWaiting)
            {
                GuiCommonDlg.Instance.dlgWait.Close(false);
            }
            // A fresh server list replaces the earlier flag, so HavePassportInfoOnServer then
            // depends only on whether the list has entries.
            m_BHavePassportInfoOnServer = false;
            SetInfos(msg);
            MessageHelper.Broadcast(MessageName.PassportInfoHadReflash);
        }

        public void AddInfo(CppMsgPassportInfo info)
        {
            // No duplicate check is made, so GetInfo(string) returns the first record with a
            // matching name.
            m_PassportInfos.Add(info);
        }

        /// <summary>
        /// Replaces the whole list with infos (null just clears it), marks each NORMAL passport for
        /// another check by PassportExamDataManager, and saves the result.
        /// </summary>
        public void SetInfos(CppMsgPassportInfoList infos)
        {
            // Read before the list is cleared, because the comparison below needs the previous
            // current passport.
            CppMsgPassportInfo oldDefaultPassport = GetCurrPassport();

            ClearInfo();
            if (null != infos)
            {
                for (int i = 0; i < infos.infos.Count; i++)
                {
                    AddInfo(infos.infos[i]);
                    if (infos.infos[i].state == CppMsgPassportInfo.PassportState.NORMAL)
                    {
                        PassportExamDataManager.Instance.SetNeedChecKAgain(infos.infos[i].passportName);
                    }
                }
            }

            // 在刷新之后发现默认通行证变化了，强制登出，否则，这一侧的通行证信息和服务器不一致
            if (null != oldDefaultPassport)
            {
                // Disconnect is broadcast only when both the old and the new list have a current
                // passport and their names differ. If either list has no current passport, nothing
                // is sent.
                CppMsgPassportInfo curr = GetCurrPassport();

                if (null != curr)
                {
                    if (oldDefaultPassport.passportName != curr.passportName)
                    {
                        MessageHelper.Broadcast(MessageName.Disconnect);
                    }
                }
            }

            // Saved even when infos is null, so the file then records a count of 0.
            SaveToFile();
        }

        public void ClearInfo()
        {
            m_PassportInfos.Clear();
        }

        /// <summary>
        /// Returns null when the list is empty or no record is flagged as current.
        /// </summary>
        public CppMsgPassportInfo GetCurrPassport()
        {
            foreach (CppMsgPassportInfo info in m_PassportInfos)
            {
                if (info.bIsCurrPassport)
                {
                    return info;
                }
            }
            return null;
        }

        public int GetBingPassportCount()
        {
            return m_PassportInfos.Count;
        }

        public CppMsgPassportInfo GetInfo(string strPassportName)
        {
            foreach (CppMsgPassportInfo info in m_PassportInfos)
            {
                if (info.passportName == strPassportName)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// If the current passport is missing or UNVALID, this returns the first NORMAL one. A
        /// NORMAL current passport is returned as is. It returns null if nothing matches.
        /// </summary>
        public CppMsgPassportInfo GetDefaultPassport()
        {
            // The else branch returns the current passport in any state other than UNVALID, not
            // only NORMAL.
            CppMsgPassportInfo info = PassportInfoMgr.Instance.GetCurrPassport();
            if (null == info || info.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                foreach (CppMsgPassportInfo _info in m_PassportInfos)
                {
                    if (_info.state == CppMsgPassportInfo.PassportState.NORMAL)
                    {
                        return _info;
                    }
                }
            }
            else
            {
                return info;
            }
            return null;
        }

        public CppMsgPassportInfo GetInfo(int nIndex)
        {
            // An index equal to or past Count gives null; for example, index 3 of a 3-item list.
            if (nIndex >= m_PassportInfos.Count)
            {
                return null;
            }
            else
            {
                return m_PassportInfos[nIndex];
            }
        }

        public bool HavePassportInfoOnServer
        {
            get
            {
                // Any locally held record is enough to return true; otherwise the flag set through
                // the setter decides.
                if (GetBingPassportCount() > 0)
                {
                    return true;
                }
                return m_BHavePassportInfoOnServer;
            }
            set
            {
                m_BHavePassportInfoOnServer = value;
            }
        }

        /// <summary>
        /// Does nothing without a box account, and nothing when the account matches the last one
        /// loaded. The list is cleared before the file check, so a new account without a file ends
        /// up with an empty list.
        /// </summary>
        public void LoadInfoFromFile()
        {
            string strBox = CppInfoGetter.GetCurrBoxAccount();
            if (!string.IsNullOrEmpty(strBox))
            {
                if (string.IsNullOrEmpty(m_SCurrPassportOwner) || strBox != m_SCurrPassportOwner)
                {
                    m_SCurrPassportOwner = strBox;
                    m_PassportInfos.Clear();
                    string strDir = PahtUtils.PersistentDataPath() + "/" + strBox;
                    FileUtils.CheckTargetDirectory(strDir);
                    string strFile = strDir + "/" + kSFileName;
                    if (FileUtils.IsFileExist(strFile))
                    {
                        System.IO.FileStream myFileStream = new System.IO.FileStream(strFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                        System.IO.StreamReader reader = new System.IO.StreamReader(myFileStream);

                        System.Text.StringBuilder allStr = new System.Text.StringBuilder();

                        // Reads the file one character at a time into a single string for the XML
                        // parser.
                        int value = reader.Read();
                        while (value != -1)
                        {
                            allStr.Append(Convert.ToChar(value));
                            value = reader.Read();
                        }
                        reader.Close();
                        myFileStream.Close();

                        string strXml = allStr.ToString();

                        XMLParse.XMLTag rootTag = XMLParse.XML.parseAsXML(strXml);

                        // The root name is matched ignoring case; any other root leaves the list
                        // empty.
                        if (string.Equals(rootTag.name, kSRootTag, StringComparison.OrdinalIgnoreCase))
                        {
                            XMLParse.XMLTag countTag = rootTag.inside(kSCountTag);
                            if (null != countTag)
                            {
                                // Count is the list size at save time and includes records whose
                                // item tag was skipped, so missing index tags are passed over. A
                                // non-numeric value makes Convert.ToInt32 throw, and this method
                                // does not catch it.
                                int nCount = Convert.ToInt32(countTag.content);
                                for (int i = 0; i < nCount; i++)
                                {
                                    string strTagName = string.Format("{0}", i);
                                    XMLParse.XMLTag itemTag = rootTag.inside(strTagName);
                                    if (null != itemTag)
                                    {
                                        XMLParse.XMLTag itemSizeTag = itemTag.inside(kSItemSizeTag);
                                        XMLParse.XMLTag itemContentTag = itemTag.inside(kSItemContentTag);
                                        if (null != itemSizeTag && null != itemContentTag)
                                        {
                                            int nSize = Convert.ToInt32(itemSizeTag.content);
                                            // Turns the UTF-16 text back into the saved bytes,
                                            // which may include one padding byte that nSize
                                            // excludes. Example: 37 stored bytes come back as 38;
                                            // 37 <= 38 passes, and only the first 37 bytes are
                                            // decoded.
                                            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(itemContentTag.content);
                                            if (nSize <= bytes.Length)
                                            {
                                                // A record that fails to decode comes back null and
                                                // is dropped.
                                                CppMsgPassportInfo info = DeserializeInfo(bytes, nSize);
                                                if (null != info)
                                                {
                                                    m_PassportInfos.Add(info);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes to the persistent path under a folder named after the box account; it does
        /// nothing when there is no account.
        /// </summary>
        private void SaveToFile()
        {
            string strBox = CppInfoGetter.GetCurrBoxAccount();
            if (!string.IsNullOrEmpty(strBox))
            {
                string strDir = PahtUtils.PersistentDataPath() + "/" + strBox;
                FileUtils.CheckTargetDirectory(strDir);
                string strFile = strDir + "/" + kSFileName;
                XMLParse.XMLTag rootTag = new XMLParse.XMLTag(kSRootTag);
                XMLParse.XMLTag countTag = new XMLParse.XMLTag(kSCountTag, m_PassportInfos.Count.ToString());
                rootTag.insert(countTag);
                int nLen = 0;
                for (int i = 0; i < m_PassportInfos.Count; i++)
                {
                    string str = SerializeInfo(m_PassportInfos[i], out nLen);
                    // A record whose serialization failed reports length 0 and gets no item tag,
                    // although the Count tag above still counts it.
                    if (0 != nLen)
                    {
                        XMLParse.XMLTag itemTag = new XMLParse.XMLTag(i.ToString());
                        rootTag.insert(itemTag);

                        XMLParse.XMLTag itemSizeTag = new XMLParse.XMLTag(kSItemSizeTag, nLen.ToString());
                        itemTag.insert(itemSizeTag);

                        XMLParse.XMLTag itemContentTag = new XMLParse.XMLTag(kSItemContentTag, str);
                        itemTag.insert(itemContentTag);
                    }
                }
                FileUtils.WriteStringToFile(strFile, rootTag.ToString());
            }
        }

        // 协议包序列化到二进制数据
        public string SerializeInfo(object pPacket, out int nLen)
        {
            // Returns the record's protobuf bytes as a UTF-16 string, with their true length in
            // nLen. On null input or an exception it returns an empty string and sets nLen to 0.
            try
            {
                if (null != pPacket)
                {
                    // Rewinding without truncating the stream works here, because only the bytes
                    // up to the new Position are read back.
                    m_MemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    m_AotDataConfig.Serialize(m_MemoryStream, pPacket);
                    short totalLen = (short)m_MemoryStream.Position;
                    short modlen = totalLen;
                    // UTF-16 needs two bytes per character, so an odd length is rounded up by one.
                    // Example: 37 bytes give modlen 38, which is 19 characters. The extra byte is
                    // whatever the buffer held there, and nLen stays 37 so the reader ignores it.
                    if (totalLen % 2 != 0)
                    {
                        modlen++;
                    }
                    if (modlen > m_ArrBufBytes.Length)
                    {
                        m_ArrBufBytes = new byte[modlen];
                    }
                    m_MemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    m_MemoryStream.Read(m_ArrBufBytes, 0, totalLen);

                    nLen = totalLen;
                    return System.Text.Encoding.Unicode.GetString(m_ArrBufBytes, 0, modlen);
                }
            }
            catch (Exception e)
            {
                LogModule.Warn("SerializeInfo PassportInfo Exception:{0}", e.ToString());
            }
            nLen = 0;
            return string.Empty;
        }

        // 二进制反序列化到协议包
        public CppMsgPassportInfo DeserializeInfo(byte[] bufBytes, int nLen)
        {
            // Copies the first nLen bytes to the start of the shared stream and has the serializer
            // read exactly nLen of them as a CppMsgPassportInfo. If that throws, it logs a warning
            // and returns null.
            try
            {
                m_MemoryStream.Position = 0;
                m_MemoryStream.Write(bufBytes, 0, nLen);
                m_MemoryStream.Position = 0;

                CppMsgPassportInfo pPacket = m_AotDataConfig.Deserialize(m_MemoryStream, null, typeof(CppMsgPassportInfo), nLen) as CppMsgPassportInfo;

                return pPacket;
            }
            catch (Exception e)
            {
                LogModule.Warn("DeserializeInfo PassportInfo Exception:{0}", e.ToString());
            }
            return null;
        }

        static System.Text.StringBuilder sbBuilder = new System.Text.StringBuilder();
        /// <summary>
        /// Masks a passport name for display by keeping a few leading and trailing characters and
        /// replacing each of the others with '*'. Five or more characters keep 2 and 2 ("abcdef"
        /// -&gt; "ab**ef"); 4 keep 2 and 1 ("abcd" -&gt; "ab*d"); 3 keep 1 and 1 ("abc" -&gt;
        /// "a*c"); 2 keep 1 ("ab" -&gt; "a*"); 1 becomes "*". Null or empty input is returned
        /// unchanged.
        /// </summary>
        public static string TransForShow(string strPassportName)
        {
            if (string.IsNullOrEmpty(strPassportName))
            {
                return strPassportName;
            }
            // The static builder keeps its contents between calls, so it is emptied first.
            sbBuilder.Length = 0;
            int beginShowCnt = 2;
            int endShowCnt = 2;

            if (strPassportName.Length <= 4)
            {
                if (strPassportName.Length == 4)
                {
                    beginShowCnt = 2;
                    endShowCnt = 1;
                }
                else if (strPassportName.Length == 3)
                {
                    endShowCnt = 1;
                    beginShowCnt = 1;
                }
                else if (strPassportName.Length == 2)
                {
                    beginShowCnt = 1;
                    endShowCnt = 0;
                }
                else if (strPassportName.Length == 1)
                {
                    return "*";
                }
            }

            sbBuilder.Append(strPassportName.Substring(0, beginShowCnt));

            for (int i = beginShowCnt; i < strPassportName.Length - endShowCnt; ++i)
            {
                sbBuilder.Append('*');
            }

            if (endShowCnt > 0)
            {
                sbBuilder.Append(strPassportName.Substring(strPassportName.Length - endShowCnt, endShowCnt));
            }
            return sbBuilder.ToString();
        }

        /// <summary>
        /// Closes the wait dialog whatever the result. On "success", the bottom panel's last-shown
        /// sub-dialog becomes GameMainDlg; any other first entry is translated and shown in an OK
        /// dialog. An empty list only closes the wait dialog.
        /// </summary>
        public void OnChangeDefaultPassportResult(CppMsgStrInfo msg)
        {
            GuiCommonDlg.Instance.dlgWait.Close(false);
            if (msg.infos.Count >= 1 && msg.infos[0] == "success")
            {
                GuiMainBottomPanel.myGameLastShowPanel = AppMainScene.EnumSubDlg.GameMainDlg;
            }
            else if (msg.infos.Count >= 1)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(PassportErrorCodeTranslate.TranslateChangeDefaultPassportErrCode(msg.infos[0]));
            }
        }
    }
}
