/*
 * Keeps the login history for the current passport, both in memory and in an XML file stored under
 * a folder for the box account and passport. LoadFile has to run first, because it sets the
 * current passport, and SaveFile and AddRecord rely on it. Server replies are handled by
 * MsgLoginRecord: each record is turned into a LoginRecordLog, the region is looked up from the
 * IP, and the record is passed to AddRecord. After that the list is sorted newest first, the
 * receiving flag is cleared and the file is saved. The list is trimmed to iMaxRecordCount each
 * time a record is added and again before each save.
 */
using Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace AppLogic.MainScene.ConnectionLog
{
    public class LoginRecordData
    {
        private const string rootTag = "root";
        private const string recordTag = "record";
        private const string ipTag = "ip";
        private const string serverTag = "server";
        private const string deviceTag = "device";
        private const string timestampTag = "timestamp";
        private const string locationTag = "location";

        /// <summary>
        /// 记录列表。
        /// </summary>
        /// <value>The log list.</value>
        public List<LoginRecordLog> LogList
        {
            get
            {
                return m_LogList;
            }
        }
        /// <summary>
        /// This public field is the same list that LogList returns, so changes made through either
        /// name are seen by the other.
        /// </summary>
        public List<LoginRecordLog> m_LogList = new List<LoginRecordLog>();

        /// <summary>
        /// 标记是否正在接收消息，如果是的话可以显示转圈。
        /// </summary>
        /// <value><c>true</c>正在接收消息; <c>false</c> 没有接收消息.</value>
        public bool IsReceivingMessage { get; set; }

        /// <summary>
        /// 记录最大的条数，用于截断。
        /// </summary>
        public int iMaxRecordCount = 20;

        string m_StrCurrentPassport = string.Empty;
        /// <summary>
        /// 当前通行证。
        /// </summary>
        public string CurrentPassport
        {
            get { return m_StrCurrentPassport; }
        }

        /// <summary>
        /// Files are stored at persistent path/account/passport/LoginRecord.xml, so each passport
        /// under each box account has its own history.
        /// </summary>
        string _strFilePath = PahtUtils.PersistentDataPath() + "/";
        string _strFileName = "LoginRecord.xml";

        public LoginRecordData()
        {
            IsReceivingMessage = false;
        }

        /// <summary>
        /// 读取本地历史记录。
        /// </summary>
        /// <param name="strPassportName">通行证名。</param>
        public void LoadFile(string strPassportName)
        {
            // The passport is recorded even when it is empty. In that case SaveFile also returns
            // early and AddRecord stamps records with the empty name.
            this.m_StrCurrentPassport = strPassportName;
            if (string.IsNullOrEmpty(this.m_StrCurrentPassport))
            {
                return;
            }
            string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();

            if (m_LogList != null)
            {
                // Clearing before reading means a missing file leaves an empty list instead of the
                // previous passport's records.
                m_LogList.Clear();
            }
            string folderPath = _strFilePath + account + "/" + m_StrCurrentPassport;
            // The target folder is checked before building the file path; SaveFile does the same
            // before writing.
            FileUtils.CheckTargetDirectory(folderPath);
            string filePath = folderPath + "/" + _strFileName;
            if (FileUtils.IsFileExist(filePath))
            {
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader myreader = new StreamReader(fileStream);
                StringBuilder sTmp = new StringBuilder();
                // The file is read one character at a time into a single string, which the XML
                // parser then takes as a whole.
                int iChar = myreader.Read();
                while (iChar != -1)
                {
                    sTmp.Append(Convert.ToChar(iChar));
                    iChar = myreader.Read();
                }
                string strTotalInfo = sTmp.ToString();
                XMLParse.XMLTag root = XMLParse.XML.parseAsXML(strTotalInfo);
                // A root tag with any other name, compared without regard to case, is ignored and
                // leaves the list empty.
                if (string.Equals(root.name, rootTag, StringComparison.OrdinalIgnoreCase))
                {
                    List<XMLParse.XMLTag> recordList = new List<XMLParse.XMLTag>();
                    recordList = root.allInside(recordTag);
                    if (recordList.Count > 0)
                    {
                        for (int i = 0; i < recordList.Count; i++)
                        {
                            LoginRecordLog record = new LoginRecordLog();
                            XMLParse.XMLTag log = recordList[i];

                            XMLParse.XMLTag ip = log.inside(ipTag);
                            if (ip != null)
                            {
                                record.ip = ip.content;
                            }

                            XMLParse.XMLTag _server = log.inside(serverTag);
                            if (_server != null)
                            {
                                record.serverName = _server.content;
                            }

                            // A missing child tag leaves that field at its default, such as null
                            // text or a 0 stamp. Text that is not a number makes Convert.ToUInt32
                            // or ToInt32 throw.
                            XMLParse.XMLTag timestamp = log.inside(timestampTag);
                            if (timestamp != null)
                            {
                                record.loginTimestamp = Convert.ToUInt32(timestamp.content);
                            }

                            XMLParse.XMLTag device = log.inside(deviceTag);
                            if (device != null)
                            {
                                record.loginDevice = Convert.ToInt32(device.content);
                            }

                            XMLParse.XMLTag location = log.inside(locationTag);
                            if (location != null)
                            {
                                record.location = location.content;
                            }

                            // The passport is not stored in the file, so it is filled in from the
                            // folder that was loaded.
                            record.passportName = this.m_StrCurrentPassport;

                            this.LogList.Add(record);
                        }
                    }
                }
                myreader.Close();
                fileStream.Close();
            }
        }

        public void SaveFile()
        {
            if (string.IsNullOrEmpty(m_StrCurrentPassport))
            {
                return;
            }
            string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();

            string folderPath = _strFilePath + account + "/" + m_StrCurrentPassport;
            FileUtils.CheckTargetDirectory(folderPath);
            string filePath = folderPath + "/" + _strFileName;

            // The list is trimmed before the XML is built, so the file holds at most
            // iMaxRecordCount records, the ones at the front of the list.
            this.CutOutRange();
            XMLParse.XMLTag root = new XMLParse.XMLTag(rootTag);
            if (LogList != null)
            {
                for (int i = 0; i < LogList.Count; i++)
                {
                    LoginRecordLog log = LogList[i];
                    XMLParse.XMLTag record = new XMLParse.XMLTag(recordTag);
                    root.insert(record);

                    XMLParse.XMLTag ip = new XMLParse.XMLTag(ipTag, log.ip);
                    record.insert(ip);

                    XMLParse.XMLTag _server = new XMLParse.XMLTag(serverTag, log.serverName);
                    record.insert(_server);

                    XMLParse.XMLTag time = new XMLParse.XMLTag(timestampTag, log.loginTimestamp.ToString());
                    record.insert(time);

                    XMLParse.XMLTag device = new XMLParse.XMLTag(deviceTag, log.loginDevice.ToString());
                    record.insert(device);

                    XMLParse.XMLTag location = new XMLParse.XMLTag(locationTag, log.location);
                    record.insert(location);
                }
                // The whole tree is written as one string, replacing the previous file.
                FileUtils.WriteStringToFile(filePath, root.ToString());
                LogModule.LogDebug(String.Format("LoginRecord {0} written.", filePath));
            }
        }

        /// <summary>
        /// 添加一条记录。可以从数据库获取，也有可能是当前登录。
        /// </summary>
        /// <param name="log">日志。</param>
        public void AddRecord(LoginRecordLog log)
        {
            log.passportName = this.m_StrCurrentPassport;
            // New records go to the front. The trim that follows removes entries from the tail, so
            // it drops whatever is last at the time of insertion, before SortList has reordered
            // anything.
            this.LogList.Insert(0, log);
            this.CutOutRange();
        }

        private void CutOutRange()
        {
            if (LogList == null)
            {
                return;
            }
            if (LogList.Count > iMaxRecordCount)
            {
                LogList.RemoveRange(iMaxRecordCount, LogList.Count - iMaxRecordCount);
            }
        }

        private static System.Comparison<LoginRecordLog> ct;

        /// <summary>
        /// 历史记录排序。
        /// </summary>
        public void SortList()
        {
            if (LogList != null && LogList.Count > 1)
            {
                // Orders the list newest first. For stamps 100 and 200, the left value is smaller,
                // so the comparer returns 1 and the entry with 200 comes first. Equal stamps
                // return 0.
                LogList.Sort(delegate (LoginRecordLog left, LoginRecordLog right) {
                    int val = 1;
                    if (left.loginTimestamp > right.loginTimestamp)
                    {
                        val = -1;
                    }
                    else if (left.loginTimestamp == right.loginTimestamp)
                    {
                        val = 0;
                    }
                    return val;
                });
            }
        }
    }

    /// <summary>
    /// 单条日志记录。
    /// </summary>
    public class LoginRecordLog
    {
        public string ip;
        public string serverName;
        public int loginDevice;
        public uint loginTimestamp;
        public string location;

        public string passportName;
    }

    /// <summary>
    /// 登录日志消息。
    /// </summary>
    public class MsgLoginRecord
    {
        public static void RegisterHandler()
        {
            // Replies with message id 108 are sent to HandleStructMsg.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgQueryLoginRecordS2C>(
                108, HandleStructMsg); // 接受回复消息
        }

        public enum LoginType
        {
            /// <summary>
            /// PC, Mobile and PCQRCode match the device codes 0, 1 and 2 that the list row and the
            /// detail dialog switch on.
            /// </summary>
            PC = 0,
            Mobile = 1,
            PCQRCode = 2,
            PCLogout = 3,
            MobileLogout = 4,
        }

        static void HandleStructMsg(NetMsg.MsgQueryLoginRecordS2C msg)
        {
            // Replies with any other subtype are ignored, and in that case the receiving flag is
            // not cleared.
            if (msg.subType == NetMsg.RecordType.LOGIN)
            {
                for (int i = 0; i < msg.records.Count; i++)
                {
                    NetMsg.LoginRecord record = msg.records[i];

                    LoginRecordLog recordLog = new LoginRecordLog();
                    recordLog.ip = record.LoginIp;
                    recordLog.serverName = record.ServerName;
                    recordLog.loginTimestamp = record.LoginTime;
                    recordLog.loginDevice = record.LoginDevice;
                    // The location is not taken from the reply; it is looked up from the IP
                    // address.
                    recordLog.location = IpTranslate.GetIpRegion(recordLog.ip);

                    Singleton<AppManager>.Instance.loginRecordData.AddRecord(recordLog);
                }

                // Sorting runs once after all records are added. The flag is then cleared so the
                // waiting indicator can stop, and the merged list is saved.
                Singleton<AppManager>.Instance.loginRecordData.SortList();
                Singleton<AppManager>.Instance.loginRecordData.IsReceivingMessage = false;
                Singleton<AppManager>.Instance.loginRecordData.SaveFile();
            }
        }

        public static void SendQuery(string name, NetMsg.RecordType type)
        {
            NetMsg.MsgQueryLoginRecordC2S msg = new NetMsg.MsgQueryLoginRecordC2S();
            msg.passportName = name;
            msg.subType = type;
            // Only sends the query. Results come back later through HandleStructMsg.
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)Network.MessageId.MsgQueryLoginRecordC2S);
        }
    }
}
