/*
 * Holds a single client TCP connection and routes connecting, sending, receiving and closing
 * through SocketAPI. m_Socket is set only after a connect succeeds and is cleared by close, so
 * IsValid reflects both steps. Errors come back as a reason string or as uint.MaxValue, not as
 * exceptions.
 */
using System.Net.Sockets;
using SPacket.Socket_API;

namespace SPacket.SocketInstance
{
    /// <summary>
    /// 一条TCP连接: 连接, 收发和关闭都经由 SocketAPI
    /// </summary>
    public class SocketInstance
    {
        /// <summary>
        /// Null before a successful connect and after close.
        /// </summary>
        private Socket m_Socket;

        /// <summary>
        /// 连接成功且尚未关闭
        /// </summary>
        public bool IsValid
        {
            get { return m_Socket != null && m_Socket.Connected; }
        }

        /// <summary>
        /// 成功返回空串, 失败返回原因
        /// </summary>
        public string connect(string strServerAddr, int nServerPort)
        {
            string result = "";
            Socket socket = SocketAPI.CreateClientTcpSocket(ref result);
            if (socket == null)
            {
                return result;
            }
            if (!SocketAPI.Connect(socket, strServerAddr, nServerPort, ref result))
            {
                // The new socket is closed on a failed connect, and any earlier m_Socket stays in
                // place.
                SocketAPI.Close(socket);
                return result;
            }
            m_Socket = socket;
            return "";
        }

        public void close()
        {
            if (m_Socket != null)
            {
                SocketAPI.Close(m_Socket);
                m_Socket = null;
            }
        }

        /// <summary>
        /// 有数据可读, 或对端已关闭(此时可读字节数为0)
        /// </summary>
        public bool readable()
        {
            // A zero timeout makes Poll return at once without blocking.
            return IsValid && m_Socket.Poll(0, SelectMode.SelectRead);
        }

        /// <summary>
        /// 当前可读字节数, 未连接时为0
        /// </summary>
        public uint available()
        {
            return IsValid ? SocketAPI.available(m_Socket) : 0;
        }

        /// <summary>
        /// 返回读到的字节数; 0 表示对端关闭, uint.MaxValue 表示出错
        /// </summary>
        public uint recv(byte[] buff, uint nLen)
        {
            // Unlike available, this checks only for null, not for Connected.
            return m_Socket == null ? uint.MaxValue : SocketAPI.Recv(m_Socket, buff, nLen);
        }

        /// <summary>
        /// 返回发出的字节数, uint.MaxValue 表示出错
        /// </summary>
        public uint send(byte[] buff, uint nLen)
        {
            return m_Socket == null ? uint.MaxValue : SocketAPI.Send(m_Socket, buff, nLen);
        }
    }
}
