/*
 * Lets C# code ask the native C++ side for device and account information through a synchronous
 * request-and-reply call. Each public method clears a shared static string list, puts the command
 * name first and any arguments after it, and then calls SendCppReq. SendCppReq serializes that
 * list with protobuf, hands the bytes to C++, copies the reply into a reusable buffer and
 * deserializes it back over the same static message. Callers then read the reply from its first
 * entry and fall back to a default when the reply is empty.
 */
#region Header

using System.IO;
using ProtoBuf.Meta;
using CppMsg;

#endregion

//取c#数据的接口
namespace CppInterface
{
    public class CppInfoGetter
    {
        /// <summary>
        /// Shared by every request and replaced by each reply, so a caller must read its reply
        /// before the next request is made.
        /// </summary>
        private static CppMsgStrInfo msg = new CppMsgStrInfo();

        /// <summary>
        /// 检查是否存在帐号及检查是否可用，供cpp更换用户名和密码，不可用则提示用户输入
        /// </summary>
        /// <param name="strPassport"></param>
        public static bool CheckIsPassportExistAndValid(string strPassport)
        {
            msg.infos.Clear();
            msg.infos.Add("CheckIsPassportExistAndValid");
            msg.infos.Add(strPassport);
            SendCppReq();

            {//返回信息说明
                // Only an exact "false" reply gives false; an empty reply or any other text counts
                // as valid.
                if (msg.infos.Count >= 1)
                {
                    if (msg.infos[0] == "false")
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 获取当前输入框的通行证
        /// </summary>
        /// <returns></returns>
        public static string GetCurrBoxAccount()
        {
            msg.infos.Clear();
            msg.infos.Add("GetCurrBoxAccount");
            SendCppReq();
            if (msg.infos.Count >= 1)
            {
                return msg.infos[0];
            }
            else
            {
                return "";
            }
        }
        

        /// <summary>
        /// 获取当前网络状态
        /// </summary>
        /// <returns></returns>
        public static int GetNetWorkState()
        {
            msg.infos.Clear();
            msg.infos.Add("GetNetWorkState");
            SendCppReq();
            if (msg.infos.Count >= 1)
            {
                // int.Parse throws if C++ returns non-numeric text.
                int iState = int.Parse(msg.infos[0]);
                return iState;
            }
            else
            {
                return 0;//0代表无网络 1代表WIFI 2代表基站
            }
        }

        /// <summary>
        /// 打开手机的系统设置
        /// </summary>
        public static bool OpenSystemSetDlg()
        {
            msg.infos.Clear();
            msg.infos.Add("OpenSystemSetDlg");
            SendCppReq();

            // Only an exact "true" reply counts as success.
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "true")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取相机使用权限状态
        /// </summary>
        /// <returns></returns>
        public static AVAuthorizationStatus GetCameraStatus()
        {
            msg.infos.Clear();
            msg.infos.Add("GetCameraStatus");
            SendCppReq();
            if (msg.infos.Count >= 1)
            {
                // The reply is parsed as an integer and cast to the enum; an empty reply is
                // treated as denied.
                AVAuthorizationStatus iState = (AVAuthorizationStatus)int.Parse(msg.infos[0]);
                return iState;
            }
            else
            {
                return AVAuthorizationStatus.AVAuthorizationStatusDenied;
            }
        }

        
        #region TSerivceInterface

        //protobuf
        static byte[] m_ArrBufBytes = new byte[128];
        /// <summary>
        /// Byte count of the current request or reply, stored as a short.
        /// </summary>
        static short m_sDataSize = 0;

        static readonly AOTDataConfig m_AotSerializer = new AOTDataConfig();
        static readonly MemoryStream  m_MsSerializer = new MemoryStream();

        static readonly AOTDataConfig m_AotDeserializer = new AOTDataConfig();
        static readonly MemoryStream m_MsDeserializer = new MemoryStream();

        private static void SendCppReq()
        {
            m_MsSerializer.Seek(0, SeekOrigin.Begin);
            m_AotSerializer.Serialize(m_MsSerializer, msg);
            // After writing from position 0, the stream position equals the serialized length; any
            // older, longer contents past it are ignored because only that many bytes are read.
            m_sDataSize = (short)m_MsSerializer.Position;

            // The buffer starts at 128 bytes and only grows; it never shrinks for smaller
            // messages.
            if (m_sDataSize > m_ArrBufBytes.Length)
            {
                m_ArrBufBytes = new byte[m_sDataSize];
            }

            m_MsSerializer.Seek(0, SeekOrigin.Begin);
            m_MsSerializer.Read(m_ArrBufBytes, 0, m_sDataSize);


            // GetInfoReq takes the request and returns the reply size, and the buffer is grown to
            // fit before GetInfoReturn copies the reply into it.
            m_sDataSize = LogicCppInterface.GetInfoReq(m_ArrBufBytes, m_sDataSize);

            if (m_sDataSize > m_ArrBufBytes.Length)
            {
                m_ArrBufBytes = new byte[m_sDataSize];
            }

            LogicCppInterface.GetInfoReturn(m_ArrBufBytes);

            m_MsDeserializer.Position = 0;
            m_MsDeserializer.Write(m_ArrBufBytes, 0, m_sDataSize);

            m_MsDeserializer.Position = 0;
            // The length argument limits reading to this reply, because the reused stream may
            // still hold bytes from a longer earlier reply.
            msg = m_AotDeserializer.Deserialize(m_MsDeserializer, null, msg.GetType(), m_sDataSize) as CppMsgStrInfo;
        }

        #endregion

    }
}
