/*
 * Wraps System.Net.Sockets calls for a client TCP connection so callers get status values instead
 * of most exceptions. Creation and connection failures come back through a ref string holding the
 * exception text. Recv and Send return uint.MaxValue on a SocketException, and Close logs and
 * swallows socket errors. The expected order is CreateClientTcpSocket, Connect, Recv/Send, then
 * Close.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SPacket.Socket_API
{
    public class SocketAPI
    {
        public static uint available(Socket client)
        {
            // Available is the count of received bytes that can be read without blocking.
            return (uint)client.Available;
        }

        public static void Close(Socket ClientSocket)
        {
            // Shutdown and Close sit in separate try blocks, so a failed shutdown still lets Close
            // release the socket.
            try
            {
                // Skipping Shutdown on an unconnected socket avoids the SocketException it would
                // raise.
                if (ClientSocket.Connected)
                {
                    ClientSocket.Shutdown(SocketShutdown.Both);
                }
            }
            catch (SocketException ex1)
            {
                LogModule.LogDebug(ex1.ToString());
            }
            try
            {
                ClientSocket.Close();
            }
            catch (SocketException ex2)
            {
                LogModule.LogDebug(ex2.ToString());
            }
        }

        public static Socket CreateClientTcpSocket(ref string result)
        {
            Socket ClientSocket = null;
            try
            {
                // Only IPv4 sockets are created.
                ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                return ClientSocket;
            }
            catch (Exception ex)
            {
                // On failure, null is returned and result holds the exception text. On success,
                // result is left unchanged.
                result = ex.ToString();
            }

            return null;
        }

        public static bool Connect(Socket tcpSocket, string ServerIP, int nPort, ref string result)
        {
            try
            {
                // IPAddress.Parse accepts only a numeric address, not a host name; a
                // FormatException from it ends up in the final catch. A port outside 0–65535
                // throws ArgumentOutOfRangeException.
                IPEndPoint iep = new IPEndPoint(IPAddress.Parse(ServerIP), nPort);
                EndPoint epServer = iep;

                tcpSocket.Connect(epServer);
                return true;
            }
            catch (System.Net.Sockets.SocketException se)
            {
                result = se.ToString();
            }
            catch (ArgumentOutOfRangeException ex1)
            {
                result = ex1.ToString();
            }
            catch (ArgumentNullException ex2)
            {
                result = ex2.ToString();
            }
            catch (ObjectDisposedException ex3)
            {
                result = ex3.ToString();
            }
            catch (InvalidOperationException ex4)
            {
                result = ex4.ToString();
            }
            catch (System.Security.SecurityException ex5)
            {
                result = ex5.ToString();
            }
            catch (Exception ex6)
            {
                result = ex6.ToString();
            }
            // Reached only after a catch block has written the exception text into result.
            return false;
        }

        public static uint Recv(Socket client, byte[] buff, uint nLen, uint flags = 0)
        {
            try
            {
                // Reads up to nLen bytes into the start of buff. A return of 0 means the peer
                // closed the connection. Only SocketException is caught, so
                // ObjectDisposedException and others reach the caller.
                return (uint)client.Receive(buff, (int)nLen, (SocketFlags)flags);
            }
            catch (SocketException se)
            {
                LogModule.LogDebug("client.Receive Exception: {0}", se.ToString());
            }
            // uint.MaxValue marks failure; a real byte count can never reach it because Receive
            // returns an int.
            return uint.MaxValue;
        }

        public static uint Send(Socket client, byte[] buff, uint nLen, SocketFlags flags = SocketFlags.None)
        {
            try
            {
                return (uint)client.Send(buff, (int)nLen, flags);
            }
            catch (SocketException se)
            {
                // Unlike Recv, Send writes its error to the console instead of LogModule.
                System.Console.WriteLine(se.ToString());
            }
            // The same uint.MaxValue failure marker as Recv.
            return uint.MaxValue;
        }
        
    };
    
}
