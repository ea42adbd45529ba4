/*
 * Manages one server connection driven by the game loop. ConnectToServer starts a background
 * NetConnectThread; each Update then polls it, reads socket data and flushes the native send
 * buffer. Outgoing messages are serialized here but queued in the native layer under this
 * network's index, and Send later pulls the queue out, encrypts it and writes it to the socket.
 * Incoming bytes are decrypted as a stream, buffered, split into length-prefixed packets and
 * routed either to the native layer or to msgHandlerMgr. Connect results and connection loss are
 * reported through MessageHelper broadcasts on the thread that calls Update.
 */
using System;
using System.Diagnostics;
using System.IO;
using CppInterface;
using NPacket = SPacket.SocketInstance;

namespace Network
{
    /// <summary>
    /// 一条服务器连接: 在工作线程上连接, 每帧收发数据.
    /// 包格式: 2字节总长度(含4字节包头), 2字节消息id, 然后是包体; 加密时整个字节流经加密器处理.
    /// 发出的包先放入c++层该网络的发送缓冲, 由 Update 取出发送; c++层自己的消息也走同一缓冲.
    /// </summary>
    public class NetWorkLogic
    {
        public const uint EncryptKey1 = 0x5A3C96E1;
        public const uint EncryptKey2 = 0x2F81D47B;
        /// <summary>
        /// The header is two 16-bit fields, 4 bytes in total: packet length, then message id.
        /// </summary>
        private const int PacketHeaderSize = sizeof(short) + sizeof(short);

        public MessageHandlerMgr msgHandlerMgr = new MessageHandlerMgr();

        /// <summary>
        /// Index of the matching native network object; every LogicCppInterface call for this
        /// connection passes it.
        /// </summary>
        private readonly int m_NCppNetWorkLogicIndex;
        private readonly int m_NRecvEncryptorIndex = -1;
        private readonly int m_NSendEncryptorIndex = -1;
        private readonly bool m_BIsEncrypt;
        /// <summary>
        /// Set at construction. It decides whether queued data is backed up or discarded while
        /// disconnected.
        /// </summary>
        private readonly bool m_BBackupWhenUnConnect;

        /// <summary>
        /// Replaced whenever an attempt is abandoned, so the next poll reads a fresh thread's
        /// state.
        /// </summary>
        private NetConnectThread m_ConnectThread = new NetConnectThread();
        private NPacket.SocketInstance m_Socket;
        /// <summary>
        /// True from ConnectToServer until UpdateConnect sees a result or a timeout. While it is
        /// true, Send leaves queued data in place.
        /// </summary>
        private bool m_BWaitConnect;
        private bool m_BConnected;
        private readonly Stopwatch m_ConnectWatch = new Stopwatch();
        private int m_NConnectTimeOut;
        private string m_StrIp = "";
        private int m_NPort;

        /// <summary>
        /// Holds decrypted bytes not yet split into packets; m_NRecvLen counts the valid prefix. It
        /// grows on demand and is never shrunk.
        /// </summary>
        private byte[] m_RecvBuf = new byte[4096];
        private int m_NRecvLen;
        private byte[] m_SendBuf = new byte[1024];
        private readonly AOTDataConfig m_AotSerializer = new AOTDataConfig();
        private readonly MemoryStream m_MsSerializer = new MemoryStream();

        public NetWorkLogic(bool bIsEncrypt, bool bNeedMd5, bool bBackupWhenUnConnect)
        {
            m_BIsEncrypt = bIsEncrypt;
            m_BBackupWhenUnConnect = bBackupWhenUnConnect;
            m_NCppNetWorkLogicIndex = LogicCppInterface.CreateNetWork(bIsEncrypt, bNeedMd5, bBackupWhenUnConnect);
            if (bIsEncrypt)
            {
                // Send and receive each get their own encryptor index, so changing the send code
                // or advancing one stream leaves the other untouched.
                m_NRecvEncryptorIndex = LogicCppInterface.CreateEncryptor(LogicCppInterface.GetEncryptorIndex(), EncryptKey1, EncryptKey2);
                m_NSendEncryptorIndex = LogicCppInterface.CreateEncryptor(LogicCppInterface.GetEncryptorIndex(), EncryptKey1, EncryptKey2);
            }
        }

        public int CppNetWorkLogicIndex
        {
            get { return m_NCppNetWorkLogicIndex; }
        }

        public int RecvEncryptorIndex
        {
            get { return m_NRecvEncryptorIndex; }
        }

        public int SendEncryptorIndex
        {
            get { return m_NSendEncryptorIndex; }
        }

        public string GetIp()
        {
            return m_StrIp;
        }

        public int GetPort()
        {
            return m_NPort;
        }

        public bool IsConnected()
        {
            return m_BConnected;
        }

        /// <summary>
        /// 结果在之后的 Update 中以 MessageName.NetworkConnectServerResult(网络索引, 是否成功, 原因) 广播
        /// </summary>
        /// <param name="nTimeOut">超时秒数, 0为不限时(等连接线程的结果)</param>
        public void ConnectToServer(string strIp, int nPort, int nSleepTime, int nTimeOut)
        {
            // Any previous connection or pending attempt is torn down first, so at most one
            // attempt is pending.
            DisconnectServer();
            m_StrIp = strIp;
            m_NPort = nPort;
            m_NConnectTimeOut = nTimeOut;
            m_BWaitConnect = true;
            // UpdateConnect compares this stopwatch's elapsed seconds with nTimeOut.
            m_ConnectWatch.Restart();
            m_ConnectThread.ConnectToServer(strIp, nPort, nSleepTime);
        }

        /// <summary>
        /// 主动断开, 不广播断线消息
        /// </summary>
        public void DisconnectServer()
        {
            if (m_BWaitConnect)
            {
                // 进行中的连接作废, 换新的连接线程
                m_ConnectThread.SetUnValid();
                m_ConnectThread = new NetConnectThread();
                m_BWaitConnect = false;
            }
            CloseSocket();
        }

        public void ChangeSendEncryptCode(uint dwCode)
        {
            LogicCppInterface.ChangeEncryptorCode(m_NSendEncryptorIndex, dwCode);
        }

        /// <summary>
        /// 把未连接时备份的消息放回发送缓冲
        /// </summary>
        public void SendBackUp()
        {
            LogicCppInterface.SendBackupNetMsg(m_NCppNetWorkLogicIndex);
        }

        public void ClearBackUp()
        {
            LogicCppInterface.ClearBackupNetMsg(m_NCppNetWorkLogicIndex);
        }

        public void SendPacket(object msg, int nMsgId)
        {
            try
            {
                // Truncating the shared stream keeps bytes from the previous message out of this
                // body.
                m_MsSerializer.SetLength(0);
                m_AotSerializer.Serialize(m_MsSerializer, msg);
                byte[] body = m_MsSerializer.ToArray();
                LogicCppInterface.SendArrayData(m_NCppNetWorkLogicIndex, (short)nMsgId, body, (short)body.Length);
            }
            catch (Exception e)
            {
                // Failures are only logged: the message is dropped and the caller is not told.
                LogModule.Error("SendPacket {0} Fail:{1}", nMsgId, e.ToString());
            }
        }

        public void Update()
        {
            // The connect result is handled first, so a socket that just opened is read and
            // flushed in the same frame. Send runs even when disconnected, so queued data is
            // backed up or dropped.
            if (m_BWaitConnect)
            {
                UpdateConnect();
            }
            if (m_BConnected)
            {
                Receive();
            }
            Send();
        }

        private void UpdateConnect()
        {
            bool bFinished;
            bool bSuccess = false;
            string strResult;
            // The thread's fields are read together under its lock, so the finished flag, success
            // flag and result text are consistent.
            lock (m_ConnectThread.objLock)
            {
                bFinished = !m_ConnectThread.ISConnecting;
                if (bFinished)
                {
                    bSuccess = m_ConnectThread.IsConnectSuccess;
                }
                strResult = m_ConnectThread.ConnectResultInfo;
            }

            if (!bFinished)
            {
                // With nTimeOut at 0 or below it waits indefinitely. With 5, it gives up on the
                // first Update after 5 seconds have elapsed.
                if (m_NConnectTimeOut <= 0 || m_ConnectWatch.Elapsed.TotalSeconds < m_NConnectTimeOut)
                {
                    return;
                }
                // The abandoned thread is replaced; bSuccess stays false, so a failure reading
                // "connect time out" is broadcast.
                m_ConnectThread.SetUnValid();
                m_ConnectThread = new NetConnectThread();
                strResult = "connect time out";
            }
            m_BWaitConnect = false;

            if (bSuccess)
            {
                m_Socket = m_ConnectThread.Socket;
                m_BConnected = true;
                // Leftover partial data from an earlier connection is discarded.
                m_NRecvLen = 0;
                if (m_BIsEncrypt)
                {
                    // 新连接的加解密流从头开始
                    LogicCppInterface.CreateEncryptor(m_NRecvEncryptorIndex, EncryptKey1, EncryptKey2);
                    LogicCppInterface.CreateEncryptor(m_NSendEncryptorIndex, EncryptKey1, EncryptKey2);
                }
                // 连接消息先于其它消息发出
                int nSize = LogicCppInterface.GetSendNetMsgSize_ConnMsg(m_NCppNetWorkLogicIndex);
                if (nSize > 0)
                {
                    // SendBytes goes straight to the socket, bypassing the main queue, so these
                    // bytes leave before anything Send flushes later in this Update.
                    byte[] buf = new byte[nSize];
                    LogicCppInterface.GetSendNetBuf_ConnMsg(m_NCppNetWorkLogicIndex, buf);
                    SendBytes(buf, nSize);
                }
            }
            // Broadcast on both success and failure, carrying the native index so listeners can
            // tell connections apart. Listeners must be Action<int, bool, string> to receive it.
            MessageHelper.Broadcast<int, bool, string>(MessageName.NetworkConnectServerResult, m_NCppNetWorkLogicIndex, bSuccess, strResult);
        }

        private void Send()
        {
            int nSize = LogicCppInterface.GetSendNetMsgSize(m_NCppNetWorkLogicIndex);
            // Nothing is touched while a connect is pending, so messages queued during connecting
            // wait for the result.
            if (nSize <= 0 || m_BWaitConnect)
            {
                return;
            }
            if (!m_BConnected)
            {
                if (m_BBackupWhenUnConnect)
                {
                    // 未连接时留作备份, 连上后由 SendBackUp 发出
                    LogicCppInterface.BackupNetMsg(m_NCppNetWorkLogicIndex);
                }
                else
                {
                    byte[] dropped = new byte[nSize];
                    // The bytes are read out only to drain the native queue, then logged as
                    // dropped.
                    LogicCppInterface.GetSendNetBuf(m_NCppNetWorkLogicIndex, dropped);
                    LogModule.Warn("NetWork {0} not connected, {1} bytes dropped", m_NCppNetWorkLogicIndex, nSize);
                }
                return;
            }
            // For example, 3000 queued bytes with a 1024-byte buffer grows it to 3000, and later
            // flushes reuse it.
            if (nSize > m_SendBuf.Length)
            {
                m_SendBuf = new byte[nSize];
            }
            LogicCppInterface.GetSendNetBuf(m_NCppNetWorkLogicIndex, m_SendBuf);
            SendBytes(m_SendBuf, nSize);
        }

        private void SendBytes(byte[] buf, int nLen)
        {
            if (m_BIsEncrypt)
            {
                // Encryption is done in place on a continuing stream, so bytes must reach the
                // socket in exactly the order they were encrypted.
                LogicCppInterface.Encrypt(m_NSendEncryptorIndex, buf, nLen);
            }
            int nSent = 0;
            while (nSent < nLen)
            {
                // After a partial write only the unsent tail is copied; with 100 bytes and 60
                // sent, the last 40 are copied.
                byte[] rest = nSent == 0 ? buf : new ArraySegment<byte>(buf, nSent, nLen - nSent).ToArray();
                uint nRet = m_Socket.send(rest, (uint)(nLen - nSent));
                // uint.MaxValue is treated as an error and 0 as no progress; either one ends the
                // connection.
                if (nRet == uint.MaxValue || nRet == 0)
                {
                    OnConnectLost();
                    return;
                }
                nSent += (int)nRet;
            }
        }

        private void Receive()
        {
            // Loops while data is readable, so one Update can process many packets. OnConnectLost
            // clears m_BConnected, which ends the loop.
            while (m_BConnected && m_Socket.readable())
            {
                uint nAvailable = m_Socket.available();
                if (nAvailable == 0)
                {
                    // 可读但没有数据: 对端已关闭
                    OnConnectLost();
                    return;
                }
                // Grows to twice the needed size: 4000 bytes held plus 200 arriving needs 4200, so
                // the buffer becomes 8400.
                if (m_NRecvLen + nAvailable > m_RecvBuf.Length)
                {
                    Array.Resize(ref m_RecvBuf, (int)(m_NRecvLen + nAvailable) * 2);
                }
                byte[] chunk = new byte[nAvailable];
                uint nRead = m_Socket.recv(chunk, nAvailable);
                if (nRead == 0 || nRead == uint.MaxValue)
                {
                    OnConnectLost();
                    return;
                }
                if (m_BIsEncrypt)
                {
                    // Decrypted chunk by chunk in arrival order, keeping the receive stream in
                    // step with the sender.
                    LogicCppInterface.Decrypt(m_NRecvEncryptorIndex, chunk, (int)nRead);
                }
                Buffer.BlockCopy(chunk, 0, m_RecvBuf, m_NRecvLen, (int)nRead);
                m_NRecvLen += (int)nRead;
                SplitPackets();
            }
        }

        /// <summary>
        /// 取出缓冲中的完整包逐个处理, 不完整的留到下次
        /// </summary>
        private void SplitPackets()
        {
            int nIndex = 0;
            // nIndex marks the start of the next unread packet in m_RecvBuf.
            while (m_BConnected && m_NRecvLen - nIndex >= PacketHeaderSize)
            {
                // BitConverter reads in the machine's byte order.
                short sPacketLength = BitConverter.ToInt16(m_RecvBuf, nIndex);
                // A length under 4 cannot cover its own header and would never advance nIndex, so
                // it is treated as a broken stream.
                if (sPacketLength < PacketHeaderSize)
                {
                    LogModule.Error("NetWork {0} bad packet length {1}", m_NCppNetWorkLogicIndex, sPacketLength);
                    OnConnectLost();
                    return;
                }
                // Partial packet: wait for more bytes. For example, 10 bytes buffered with a
                // length of 12 stops here.
                if (m_NRecvLen - nIndex < sPacketLength)
                {
                    break;
                }
                short sMessageId = BitConverter.ToInt16(m_RecvBuf, nIndex + sizeof(short));
                byte[] body = new byte[sPacketLength - PacketHeaderSize];
                Buffer.BlockCopy(m_RecvBuf, nIndex + PacketHeaderSize, body, 0, body.Length);
                // Advanced before HandlePacket, because a handler may drop the connection and
                // reset the buffer.
                nIndex += sPacketLength;
                HandlePacket(sMessageId, body);
            }
            // A handler or a bad length disconnected during the loop. CloseSocket already zeroed
            // m_NRecvLen, so there is nothing to compact.
            if (!m_BConnected)
            {
                return;
            }
            m_NRecvLen -= nIndex;
            // Moves the incomplete remainder to the front: 30 bytes buffered with 24 consumed
            // leaves 6 bytes starting at index 0.
            Buffer.BlockCopy(m_RecvBuf, nIndex, m_RecvBuf, 0, m_NRecvLen);
        }

        /// <summary>
        /// 结构体消息交给c++层; protobuf消息按注册的类型反序列化后交给处理函数; 其余的c++层注册了才交给它
        /// </summary>
        private void HandlePacket(short sMessageId, byte[] body)
        {
            if (MessageIDCheck.IsStructMsg(sMessageId))
            {
                LogicCppInterface.HandleNetMsg(m_NCppNetWorkLogicIndex, sMessageId, body, (short)body.Length);
                return;
            }
            Type msgType = msgHandlerMgr.GetMessageType(sMessageId);
            if (msgType != null)
            {
                // Deserialized as the type from the latest registration for this id, then passed
                // to every handler chained on it.
                object msg = m_AotSerializer.Deserialize(new MemoryStream(body), null, msgType, body.Length);
                msgHandlerMgr.HandleMsg(sMessageId, msg);
            }
            else if (LogicCppInterface.HadRegNetMsgHandler(m_NCppNetWorkLogicIndex, sMessageId))
            {
                LogicCppInterface.HandleNetMsg(m_NCppNetWorkLogicIndex, sMessageId, body, (short)body.Length);
            }
            else
            {
                LogModule.Warn("NetWork {0} no handler for msg {1}", m_NCppNetWorkLogicIndex, sMessageId);
            }
        }

        private void OnConnectLost()
        {
            CloseSocket();
            // Unlike DisconnectServer, an unexpected loss is broadcast with the network index.
            MessageHelper.Broadcast<int>(MessageName.NetworkConnectLose, m_NCppNetWorkLogicIndex);
        }

        private void CloseSocket()
        {
            if (m_Socket != null)
            {
                m_Socket.close();
                m_Socket = null;
            }
            m_BConnected = false;
            // Discards any partial packet, so the next connection starts splitting from an empty
            // buffer.
            m_NRecvLen = 0;
        }
    }
}
