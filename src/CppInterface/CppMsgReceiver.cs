/*
 * Drains pending native-side requests once per call. The whole pending block is copied into a
 * reused byte buffer and split into records, each an Int16 total length, an Int16 message id and a
 * payload. Each record whose id has a registered type is deserialized and handed to msgHandlerMgr.
 */
using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Network;

namespace CppInterface
{
    class CppMsgReceiver : MySingleton<CppMsgReceiver>
    {
        private byte[] m_BufBytes = new byte[1024];
        private readonly AOTDataConfig m_AotDeserializer = new AOTDataConfig();
        private readonly MemoryStream m_MsDeserializer = new MemoryStream();
        private readonly short m_SPacketHeaderSize = sizeof(Int16) + sizeof(Int16);
        public MessageHandlerMgr msgHandlerMgr = new MessageHandlerMgr();
        public void OnUpdate()
        {
            int nDataLength = LogicCppInterface.GetReqBufSize();
            if (nDataLength == 0)
                return;
            // The buffer only grows, so it is reused across updates once it is large enough.
            if (nDataLength > m_BufBytes.Length)
            {
                m_BufBytes = new byte[nDataLength];
            }
            LogicCppInterface.GetReqFromCpp(m_BufBytes);
            int nIndex = 0;
            while (nIndex < nDataLength)
            {
                short sPackageLenght = BitConverter.ToInt16(m_BufBytes, nIndex);
                nIndex += sizeof(short);
                short sMessageId = BitConverter.ToInt16(m_BufBytes, nIndex);
                nIndex += sizeof(short);
                Type msgType = this.msgHandlerMgr.GetMessageType(sMessageId);
                // The length field counts the 4-byte header. A length of 10 leaves a 6-byte
                // payload, and nIndex ends 10 bytes further on whether or not the id has a
                // registered type.
                short sDataLength = (short)(sPackageLenght - m_SPacketHeaderSize);
                if (msgType != null)
                {
                    // The reused stream is rewound before writing and again before deserializing,
                    // so the payload is read from its first byte.
                    m_MsDeserializer.Position = 0;
                    m_MsDeserializer.Write(m_BufBytes, nIndex, sDataLength);
                    m_MsDeserializer.Position = 0;
                    object pPacket = m_AotDeserializer.Deserialize(m_MsDeserializer, null, msgType, sDataLength);
                    this.msgHandlerMgr.HandleMsg(sMessageId, pPacket);
                }
                nIndex += sDataLength;
            }
        }
    }
}
