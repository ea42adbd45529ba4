/*
 * On a role-resume message from the server, closes the wait dialog, shows an OK dialog with a
 * configured string, and broadcasts Disconnect.
 */
using MyGUI;

namespace Network.StructMsg
{
    public class MsgResumePlayer
    {
        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.
                  RegisterDelegate<CppMsg.CppMsgResumePlayer>((int)CppInterface.CppMsgId._CppMsg_GameServer_ROLE_RESUME, 
                  HandleStructMsg);
        }

        private static void HandleStructMsg(CppMsg.CppMsgResumePlayer msgprotobuf)
        {
            // The wait dialog is closed first, so it does not stay over the message box.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);

            string str = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10170);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(
                str,
                null, "",
                0);
            // Disconnect is broadcast in the same handler call. It is not sent from the dialog,
            // which was given a null callback.
            MessageHelper.Broadcast(MessageName.Disconnect);
        }
    }
}
