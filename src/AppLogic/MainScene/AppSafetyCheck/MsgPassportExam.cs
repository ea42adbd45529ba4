/*
 * Sends a passport exam query to the server and hands the reply to PassportExamDataManager, which
 * stores, saves and broadcasts the result. RegisterHandler binds the reply message id to
 * HandleStructMsg, so it must run before replies to SendQuery can reach the manager.
 */
using NetMsg;

using AppLogic;

namespace AppLogic.MainScene.AppSafetyCheck
{
    public class MsgPassportExam
    {
        public static void RegisterHandler()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgPassportExamS2C>((int)Network.MessageId.MsgPassportExamS2C, HandleStructMsg);
        }

        private static void HandleStructMsg(NetMsg.MsgPassportExamS2C msg)
        {
            // Replies with error code 11 or 12 are dropped, and any stored result stays as it was.
            if (msg.returnValue.errcode == 11 || msg.returnValue.errcode == 12)
            {
                return;
            }
            PassportExamDataManager.Instance.SaveCheckResult(msg);
        } 

        public static void SendQuery(string passport)
        {
            NetMsg.MsgPassportExamC2S msg = new NetMsg.MsgPassportExamC2S();
            msg.passport = passport;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)Network.MessageId.MsgPassportExamC2S);
        }
    }
}
