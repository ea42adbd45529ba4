/*
 * Serializes a packet into a reused stream, copies the bytes into a reused array and passes them
 * with a message id to the native side. A null packet sends the id with a zero length.
 */
using System;
using System.IO;
using ProtoBuf;

namespace CppInterface
{
    class CppMsgSender : MySingleton<CppMsgSender>
    {
        private byte[] m_ArrBufBytes = new byte[1024];
        private readonly AOTDataConfig m_AotSerializer = new AOTDataConfig();
        private readonly MemoryStream m_MsSerializer = new MemoryStream();
        public void Send(object pPacket, CppMsgId sMessageId)
        {
            try
            {
                if (pPacket != null)
                {
                    m_MsSerializer.Seek(0, SeekOrigin.Begin);
                    m_AotSerializer.Serialize(m_MsSerializer, pPacket);

                    // Serialization starts at offset zero, so the stream position afterwards
                    // equals the serialized byte count.
                    short sPacketLength = (short)m_MsSerializer.Position;
                    if (sPacketLength > m_ArrBufBytes.Length)
                    {
                        // Growing with 1024 spare bytes avoids reallocating for slightly larger
                        // packets later.
                        m_ArrBufBytes = new byte[sPacketLength + 1024];
                    }
                    m_MsSerializer.Seek(0, SeekOrigin.Begin);
                    m_MsSerializer.Read(m_ArrBufBytes, 0, sPacketLength);
                    LogicCppInterface.SendReqToCpp((short)sMessageId, m_ArrBufBytes, sPacketLength);
                }
                else
                {
                    LogicCppInterface.SendReqToCpp((short)sMessageId, m_ArrBufBytes, 0);
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so callers are not told that the send failed.
                LogModule.Error("SendReq to Cpp Fail:{0}", e.ToString());
            }
        }
    }
}
