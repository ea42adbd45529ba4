/*
 * Displays one passport entry. SetInfo stores the record, shows its name through
 * PassportInfoMgr.TransForShow and passes the record to the head panel. GetInfo returns the stored
 * record, which is null until SetInfo runs.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.QRCodeLogin
{
    internal class GuiQrPassportItem : MonoBehaviour
    {
        /// <summary>
        /// 通行证名
        /// </summary>
        public Text txtPassportName;
        /// <summary>
        /// 自己头像信息
        /// </summary>
        public Common.GuiPassportHead HeadPanel;

        CppMsg.CppMsgPassportInfo m_Info = null;
        public void SetInfo(CppMsg.CppMsgPassportInfo infoPassport)
        {
            // The record is kept even when a UI reference is unassigned, so GetInfo still returns
            // it.
            m_Info = infoPassport;
            if (txtPassportName != null)
            {
                txtPassportName.text = PassportInfoMgr.TransForShow(infoPassport.passportName);
            }
            if (HeadPanel != null)
            {
                HeadPanel.SetPassportInfo(infoPassport);
            }
        }

        public CppMsg.CppMsgPassportInfo GetInfo()
        {
            return m_Info;
        }
    }
}
