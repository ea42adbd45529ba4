/*
 * Shows server-pushed text messages in the common dialogs. RegisterHandler binds HandleStructMsg
 * to the MsgDialogBox message id, so it must be called before such messages arrive. The dialog
 * type then picks an OK box, an OK/Cancel box or a transient tip.
 */
using UnityEngine;
using MyGUI.CommonDlg;


namespace AppLogic
{
    class MsgDialogBoxHandler
    {
        public static void RegisterHandler()
        {
            // 显示文字消息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgDialogBox>((int)Network.MessageId.MsgDialogBox,
                                                                                          HandleStructMsg);
        }

        static void HandleStructMsg(NetMsg.MsgDialogBox msg)
        {
            switch (msg.dlType)
            {
                case NetMsg.MsgDialogBox.DialogType.CONFIRM:
                    {
                        // Closes any open wait dialog first, so the message is not left behind a
                        // waiting spinner.
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(msg.content, null);
                    }
                    break;
                case NetMsg.MsgDialogBox.DialogType.YES_NO:
                // YES_NO and CONFIRM_CANCEL share one branch and show the same OK/Cancel box, with
                // no callback and empty extra text arguments.
                case NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL:
                    {
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(msg.content,null,"","","");
                    }
                    break;
                default:
                    {
                        // Other types leave the wait dialog open and show a tip with duration
                        // argument 2.
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip.ShowMsg(msg.content, 2);
                    }
                    break;
            }
        }
    }
}
