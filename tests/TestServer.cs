using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using CppInterface;
using Network;

/// <summary>
/// A server on 127.0.0.1 (the box server or a game server): packets framed as NetWorkLogic frames
/// them, in the encryptor stream of the client's keys.
/// </summary>
public class TestServer : IDisposable
{
    private readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
    private Socket m_Client;
    private readonly int m_Recv;
    private readonly int m_Send;

    public TestServer()
    {
        m_Listener.Start();
        m_Recv = LogicCppInterface.CreateEncryptor(LogicCppInterface.GetEncryptorIndex(), NetWorkLogic.EncryptKey1, NetWorkLogic.EncryptKey2);
        m_Send = LogicCppInterface.CreateEncryptor(LogicCppInterface.GetEncryptorIndex(), NetWorkLogic.EncryptKey1, NetWorkLogic.EncryptKey2);
    }

    public int Port
    {
        get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
    }

    /// <summary>Takes the next connection; its encrypted streams start afresh, as the client's do.</summary>
    public void Accept()
    {
        m_Client?.Close();
        m_Client = m_Listener.AcceptSocket();
        m_Client.ReceiveTimeout = 5000;
        LogicCppInterface.CreateEncryptor(m_Recv, NetWorkLogic.EncryptKey1, NetWorkLogic.EncryptKey2);
        LogicCppInterface.CreateEncryptor(m_Send, NetWorkLogic.EncryptKey1, NetWorkLogic.EncryptKey2);
    }

    /// <summary>Follows the client's change of its send key's code.</summary>
    public void ChangeRecvCode(uint code)
    {
        LogicCppInterface.ChangeEncryptorCode(m_Recv, code);
    }

    public void Send(short id, byte[] body)
    {
        byte[] packet = new byte[body.Length + 4];
        BitConverter.GetBytes((short)packet.Length).CopyTo(packet, 0);
        BitConverter.GetBytes(id).CopyTo(packet, 2);
        body.CopyTo(packet, 4);
        LogicCppInterface.Encrypt(m_Send, packet, packet.Length);
        m_Client.Send(packet);
    }

    public void Send(MessageId id, object msg)
    {
        Send((short)id, TestApp.Serialize(msg));
    }

    /// <summary>The next packet of the given id; packets of other ids before it are passed over.</summary>
    public T Receive<T>(MessageId id)
    {
        for (KeyValuePair<short, byte[]> packet = Receive(); ; packet = Receive())
        {
            if (packet.Key == (short)id)
            {
                return TestApp.Deserialize<T>(packet.Value);
            }
        }
    }

    public KeyValuePair<short, byte[]> Receive()
    {
        byte[] header = ReadExactly(4);
        byte[] body = ReadExactly(BitConverter.ToInt16(header, 0) - 4);
        return new KeyValuePair<short, byte[]>(BitConverter.ToInt16(header, 2), body);
    }

    private byte[] ReadExactly(int n)
    {
        byte[] buf = new byte[n];
        for (int got = 0; got < n;)
        {
            got += m_Client.Receive(buf, got, n - got, SocketFlags.None);
        }
        LogicCppInterface.Decrypt(m_Recv, buf, n);
        return buf;
    }

    public void CloseClient()
    {
        m_Client.Close();
    }

    public void Dispose()
    {
        m_Client?.Close();
        m_Listener.Stop();
    }
}
