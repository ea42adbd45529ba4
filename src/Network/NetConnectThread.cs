/*
 * Runs a blocking socket connect on a worker thread and reports the outcome through flags that the
 * caller polls. ConnectToServer stores the target and starts the thread unless a connect is
 * already in progress. ConnectThread closes any earlier connection, connects, and then, under
 * objLock, records success and clears ISConnecting. SetUnValid marks the attempt as abandoned, so
 * a later successful connect closes the socket instead of reporting success.
 */
using Data;
using NPacket = SPacket.SocketInstance;
using System.Threading;
using UnityEngine;
using System;



namespace Network
{
    class NetConnectThread
    {
        public NPacket.SocketInstance Socket
        {
            get { return m_Socket; }
        }

        public void SetUnValid()
        {
            m_BIsValid = false;
        }

        public bool IsConnectSuccess
        {
            get { return m_BConnectSuccess; }
        }
        public string ConnectResultInfo
        {
            get { return m_StrConnectResult; }
        }

        public bool ISConnecting
        {
            get { return m_BIsConnecting; }
        }

        private Thread m_HConnectThread;
        private int m_NConnectSleep;
        private string m_StrServerAddr;
        private int m_NServerPort;
        private bool m_BConnectSuccess = false;
        private bool m_BIsConnecting = false;

        public UnityEngine.Object objLock = new UnityEngine.Object();

        private NPacket.SocketInstance m_Socket = new NPacket.SocketInstance();
        private bool m_BIsValid = true;
        private string m_StrConnectResult = System.String.Empty;

        public void ConnectToServer(string szServerAddr, int nServerPort, int nSleepTime)
        {
            // A second call while connecting is ignored, including its new address and port.
            if (m_BIsConnecting == true)
            {
                return;
            }

            m_BIsConnecting = true;
            m_StrServerAddr = szServerAddr;
            m_NServerPort = nServerPort;
            m_NConnectSleep = nSleepTime;
            m_HConnectThread = new Thread(_ConnectThread);
            // Passes itself so that the static entry point can call the instance method on this
            // object.
            m_HConnectThread.Start(this);
        }

        protected static void _ConnectThread(System.Object me)
        {
            (me as NetConnectThread).ConnectThread();
        }

        public void ConnectThread()
        {
            m_Socket.close();
            // A null or empty result string means the connect succeeded; any other text is the
            // failure reason exposed by ConnectResultInfo.
            m_StrConnectResult = m_Socket.connect(m_StrServerAddr, m_NServerPort);

            lock (objLock)
            {
                if (System.String.IsNullOrEmpty(m_StrConnectResult) && m_Socket.IsValid)
                {
                    if (m_BIsValid)
                    {
                        m_BConnectSuccess = true;
                    }
                    else
                    {
                        // An abandoned attempt that did connect is closed, and IsConnectSuccess
                        // keeps its previous value.
                        m_Socket.close();
                    }
                }
                else
                {
                    m_BConnectSuccess = false;
                }

                // Cleared last, inside the lock, after the success flag has been decided.
                m_BIsConnecting = false;
            }
        }

    }
    
}      
