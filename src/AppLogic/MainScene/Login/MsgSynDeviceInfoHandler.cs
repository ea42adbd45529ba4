/*
 * Answers the server's device-info sync message by writing Unity's device model and OS string into
 * the received message and sending that same object back under the same id.
 */
using NetMsg;
using Network;
using UnityEngine;
namespace AppLogic.MainScene.Login
{
    class MsgSynDeviceInfoHandler
    {
        public static void RegisterHandler()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgSynDeviceInfo>((int)MessageId.MsgSynDeviceInfo, HandleNetMsg);
        }

        private static void HandleNetMsg(MsgSynDeviceInfo msg)
        {
            msg.deviceModel = SystemInfo.deviceModel;
            msg.deviceOS = SystemInfo.operatingSystem;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg,(int)MessageId.MsgSynDeviceInfo);
        }
    }
}
